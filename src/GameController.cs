using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Joins the menu, the rooms and the round: the preparation countdown, the earthquake, the shelter
/// countdown, victory and defeat.
/// </summary>
public class GameController : MonoBehaviour
{
    public static GameController Instance { get; private set; }

    public DialogController DialogController;
    public TimePanelController TimePanelController;
    public InteractableController InteractableController;
    public ProgressController ProgressController;
    public ConfirmDialogController ConfirmDialogController;

    public GameObject Menu;
    public GameObject Hud;
    /// <summary>
    /// The rooms, in LevelEnum order.
    /// </summary>
    public GameObject[] Levels;
    public Transform Player;
    public vp_FPInput PlayerInput;

    public int PreparationTime = 60;
    public int ShelterTime = 15;
    public int WrongAnswerPenalty = 5;
    public int PointPerObject = 100;
    public int PointPerSecond = 10;

    public Dictionary<OptionEnum, FixOption> OptionsDict { get; private set; }
    public bool SimulationStarted { get; private set; }

    private LevelEnum _level;
    private Vector3 _playerStartPosition;

    public int Objects_Total
    {
        get { return levelObjects(InteractableController.Managers).Count(); }
    }

    public int Objects_Fixed
    {
        get { return levelObjects(InteractableController.Managers).Count(o => !o.ShouldBeFixed()); }
    }

    /// <summary>
    /// False while the room's objects have not registered: 0 of 0 is not "all secured".
    /// </summary>
    public bool AllObjects_Fixed
    {
        get { return Objects_Total > 0 && Objects_Fixed == Objects_Total; }
    }

    void Awake()
    {
        Instance = this;

        OptionsDict = new Dictionary<OptionEnum, FixOption>
        {
            { OptionEnum.DuvaraSabitle, new FixOption("L demir ile duvara sabitle", "option_ldemir") },
            { OptionEnum.KayisIleBagla, new FixOption("Esnek kayış ile duvara bağla", "option_kayis") },
            { OptionEnum.CocukKilidiTak, new FixOption("Çocuk kilidi tak", "option_kilit") },
            { OptionEnum.KaymazPedKoy, new FixOption("Altına kaymaz ped koy", "option_ped") },
            { OptionEnum.KancayaAs, new FixOption("Ağzı kapalı kancaya as", "option_kanca") },
            { OptionEnum.YapiskanIleSabitle, new FixOption("Nesne yapıştırıcısı ile sabitle", "option_yapiskan") },
            { OptionEnum.DestekKoy, new FixOption("Altına destek çubukları koy", "option_destek") },
            { OptionEnum.DolabaKaldir, new FixOption("Kaldırıp kapalı dolaba yerleştir", "option_kaldir") },
            { OptionEnum.TekerlekleriKilitle, new FixOption("Tekerleklerini kilitle", "option_tekerlek") },
            { OptionEnum.FisiniCek, new FixOption("Fişini çek", "option_fis") },
            { OptionEnum.UstuneAgirlikKoy, new FixOption("Üstüne ağır eşyalar koy", "option_agirlik") },
            { OptionEnum.KapagiAcikBirak, new FixOption("Kapağını açık bırak", "option_acik") },
            { OptionEnum.GerekYok, new FixOption("Bir şey yapmaya gerek yok", "option_gerekyok") }
        };

        _playerStartPosition = Player.position;

        ProgressController.ObjectsHaveFinished += objectsHaveFinished;
        TimePanelController.TimeHasFinished += timeHasFinished;
    }

    void Start()
    {
        // The game starts at the menu.
        Level_Unload();
    }

    /// <summary>
    /// The menu hides and the room starts from its beginning: objects reset, zones hidden, the player at
    /// the start, progress and the preparation countdown anew.
    /// </summary>
    public void Level_Load(LevelEnum level)
    {
        Menu.SetActive(false);
        Levels[(int)_level].SetActive(false);

        _level = level;
        Levels[(int)_level].SetActive(true);
        Hud.SetActive(true);

        SimulationStarted = false;

        // Only registered objects are reset; a room shown for the first time registers its own.
        foreach (var interactableObject in levelObjects(InteractableController.Managers.Concat(new[] { InteractableController.DummyManager })))
            interactableObject.Reset();

        SafeZoneController.Instance.HideZones();
        Player.position = _playerStartPosition;

        UpdateProgress();

        TimePanelController.SetTime(PreparationTime);
        TimePanelController.Time_Start();

        EnablePlayerTouch();
    }

    public void Level_Unload()
    {
        TimePanelController.Time_Stop();
        DialogController.Close();

        Levels[(int)_level].SetActive(false);
        Hud.SetActive(false);
        Menu.SetActive(true);

        DisablePlayerTouch();
    }

    public void RestartGame()
    {
        Level_Load(_level);
    }

    public void UpdateProgress()
    {
        ProgressController.UpdateProgress(Objects_Fixed, Objects_Total);
    }

    public string GetCalculatedPointString()
    {
        // Every secured object counts, and every second of the shelter countdown left.
        int point = Objects_Fixed * PointPerObject + (int)(TimePanelController.RemainedTime * PointPerSecond);

        return string.Format("{0} PUAN", point);
    }

    public void DisablePlayerTouch()
    {
        PlayerInput.enabled = false;
        Screen.lockCursor = false;
    }

    public void EnablePlayerTouch()
    {
        PlayerInput.enabled = true;
        Screen.lockCursor = true;
    }

    public void OpenConfirmDialog()
    {
        ConfirmDialogController.OpenConfirmDialog();
    }

    public void ExitGame()
    {
        Application.Quit();
    }

    public void PlayerEnteredSafeZone(Transform sacredPoseContainer)
    {
        TimePanelController.Time_Stop();

        Player.position = sacredPoseContainer.position;
        Debug.Log("Player sheltered at " + Player.position.ToStringFormat());

        DialogController.VictoryDialogController.OpenVictoryDialog();
    }

    private IEnumerable<InteractableObject> levelObjects(IEnumerable<InteractableManager> managers)
    {
        var level = Levels[(int)_level].transform;

        return managers.SelectMany(m => m.Objects).Where(o => o.transform.IsChildOf(level));
    }

    private void objectsHaveFinished()
    {
        if (AllObjects_Fixed)
            startSimulation();
    }

    /// <summary>
    /// The preparation time running out starts the earthquake; the shelter time running out is defeat.
    /// </summary>
    private void timeHasFinished()
    {
        if (SimulationStarted)
            DialogController.DefeatDialogController.OpenDefeatDialog();
        else
            startSimulation();
    }

    private void startSimulation()
    {
        if (SimulationStarted)
            return;

        SimulationStarted = true;
        Debug.Log("Earthquake started");

        // An open question closes and the player can move to a safe zone.
        DialogController.Close();
        EnablePlayerTouch();

        SafeZoneController.Instance.ShowZones();

        TimePanelController.SetTime(ShelterTime);
        TimePanelController.Time_Start();
    }
}
