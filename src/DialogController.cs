/*
 * Shows one shared modal panel holding one of three child dialogs (question, victory, defeat)
 * under a common title and back button. OpenDialog hides the last active child, shows the
 * requested one, blocks player touch and activates the panel. The back button's CloseDialog
 * reverses this, restores touch and locks the cursor. Close only hides everything, with no sound,
 * touch or cursor change.
 */
using UnityEngine;

public class DialogController : MonoBehaviour
{
    public enum DialogTypes
    {
        None,
        Question,
        Victory,
        Defeat
    }

    public InteractableDialogController QuestionDialogController;
    public VictoryDialogController VictoryDialogController;
    public DefeatDialogController DefeatDialogController;
    /// <summary>
    /// This is not reset on close, so the next OpenDialog still hides this child. For example,
    /// opening Victory, closing, then opening Defeat hides Victory and then shows Defeat.
    /// </summary>
    private DialogTypes _activeDialogType;

    public UILabel Label_Title;
    public GameObject Button_Back;

    public AudioClip ButtonClickSound;

    public static DialogController Instance { get; private set; }
    public bool IsOpen { get; private set; }

    void Awake()
    {
        Instance = this;
        // CloseDialog takes a GameObject so it fits this click delegate; other callers pass null.
        UIEventListener.Get(Button_Back).onClick += CloseDialog;
    }

    public bool OpenDialog(DialogTypes targetDialogType, string title = "")
    {
        // Returns false when this exact dialog is already showing, so callers can skip their
        // setup. A different type replaces the current one.
        if (IsOpen && _activeDialogType == targetDialogType)
            return false;
        
        // Question dialogs are refused once the simulation has started.
        if (targetDialogType == DialogTypes.Question && GameController.Instance.SimulationStarted)
            return false;

        Label_Title.text = title;

        switch (_activeDialogType)
        {
            case DialogTypes.Question:
                QuestionDialogController.gameObject.SetActive(false);
                break;
            case DialogTypes.Victory:
                VictoryDialogController.gameObject.SetActive(false);
                break;
            case DialogTypes.Defeat:
                DefeatDialogController.gameObject.SetActive(false);
                break;
            default:
                break;
        }

        switch (targetDialogType)
        {
            case DialogTypes.Question:
                QuestionDialogController.gameObject.SetActive(true);
                break;
            case DialogTypes.Victory:
                VictoryDialogController.gameObject.SetActive(true);
                break;
            case DialogTypes.Defeat:
                DefeatDialogController.gameObject.SetActive(true);
                break;
            default:
                break;
        }

        _activeDialogType = targetDialogType;

        GameController.Instance.DisablePlayerTouch();

        IsOpen = true;

        this.gameObject.SetActive(true);

        return true;
    }

    public void CloseDialog(GameObject sender)
    {
        UISoundController.Play_SFX(this.ButtonClickSound);
        GameController.Instance.EnablePlayerTouch();

        IsOpen = false;

        this.gameObject.SetActive(false);

        EnableButtonBack(true);
        Screen.lockCursor = true;
    }

    public void Close()
    {
        VictoryDialogController.gameObject.SetActive(false);
        DefeatDialogController.gameObject.SetActive(false);
        QuestionDialogController.gameObject.SetActive(false);

        this.gameObject.SetActive(false);
        IsOpen = false;
    }

    public void EnableButtonBack(bool enabled)
    {
        Button_Back.SetActive(enabled);
    }
}
