/*
 * Builds the scene as a tree of GameObjects under one root, which stays inactive until every
 * controller's public fields point at the children made for it. Build wires up the menu, the HUD,
 * the dialogs, the player and the GameController, then adds three hidden rooms with their
 * interactable objects and safe zones. Small helpers create, parent, hide and label objects. The
 * root is activated last, and one FrameDriver step follows before the GameController is returned.
 * Names matter because Host.Find takes the first active object with a name, so names repeated
 * across rooms resolve to the room being shown.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the game's one scene in code, as Unity would load it: the menu, the HUD, the dialogs, the confirm
/// dialog, the player, the game objects and the three rooms. The tests build theirs here too.
/// </summary>
public static class SceneBuilder
{
    /// <summary>
    /// Returns the GameController so a caller can drive the round directly; FrameDriver is reset
    /// before any object here is made.
    /// </summary>
    public static GameController Build()
    {
        FrameDriver.Reset();

        // Built inactive, so that every field is set before Awake runs, as when Unity loads a scene.
        var scene = new GameObject("Scene");
        scene.SetActive(false);
        // One click clip is shared by the exit button, the dialog and all four end buttons.
        var click = Clip("tiklama");

        var game = Child(scene, "GameController");
        var controller = game.AddComponent<GameController>();
        // Only InteractableController is kept in a field; SafeZoneController is reached through
        // the static Instance its Awake sets.
        controller.InteractableController = game.AddComponent<InteractableController>();
        game.AddComponent<SafeZoneController>();
        game.AddComponent<SoundController>();

        // The menu is left active; GameController.Start calls Level_Unload, which shows it and
        // hides the HUD and the current room.
        var menu = controller.Menu = Child(scene, "Menu");
        Label(menu, "Label_Title", "DEPREME HAZIRLIK: bir oda seç");
        // Each room button carries the LevelEnum value whose index in Levels holds its room.
        Button(menu, "Button_OpenMutfakScene", "Mutfak").AddComponent<Button_OpenMutfakScene>().level = LevelEnum.Mutfak;
        Button(menu, "Button_OpenSalonScene", "Salon").AddComponent<Button_OpenSalonScene>().level = LevelEnum.Salon;
        Button(menu, "Button_OpenYatakOdasiScene", "Yatak Odası").AddComponent<Button_OpenYatakOdasiScene>().level = LevelEnum.YatakOdasi;
        Button(menu, "Button_Exit", "Çıkış").AddComponent<Button_Exit>().ButtonClickSound = click;

        var hud = controller.Hud = Child(scene, "Hud");
        var time = controller.TimePanelController = Child(hud, "TimePanel").AddComponent<TimePanelController>();
        time.Label_Time = Label(time.gameObject, "Label_Time", "");
        time.TimeBar = Child(time.gameObject, "TimeBar").AddComponent<UIProgressBar>();
        time.TimeBar.gameObject.AddComponent<UISprite>();
        time.BackgoundSprite = Child(time.gameObject, "BackgroundSprite").AddComponent<UISprite>();
        time.ForegoundSprite = Child(time.gameObject, "ForegroundSprite").AddComponent<UISprite>();
        controller.ProgressController = Child(hud, "Progress").AddComponent<ProgressController>();
        controller.ProgressController.Label_Progress = Label(controller.ProgressController.gameObject, "Label_Progress", "");

        // Only the dialog root starts hidden; the question, victory and defeat dialogs under it
        // stay active, so at build time the root alone keeps them off screen.
        var dialog = controller.DialogController = Hidden(Child(scene, "Dialog")).AddComponent<DialogController>();
        dialog.Label_Title = Label(dialog.gameObject, "Label_Title", "");
        dialog.Button_Back = Button(dialog.gameObject, "Button_Back", "Geri");
        dialog.ButtonClickSound = click;

        var question = dialog.QuestionDialogController = Child(dialog.gameObject, "QuestionDialog").AddComponent<InteractableDialogController>();
        question.ImageContainer = Child(question.gameObject, "ImageContainer").AddComponent<UITexture>();
        question.Label_QuestionDescription = Label(question.gameObject, "Label_QuestionDescription", "");
        question.CorrectAnswerSounds = Clip("dogru_cevap");
        question.WrongAnswerSounds = Clip("yanlis_cevap");
        // Button_Answer1 to Button_Answer3 give one button for each of the three options every
        // InteractableManager offers.
        question.QuestionAnswerButtons = Enumerable.Range(1, 3).Select(i => AnswerButton(question.gameObject, "Button_Answer" + i)).ToArray();

        // Victory and defeat each get their own labels and clip, and the same pair of end buttons
        // from EndButtons.
        var victory = dialog.VictoryDialogController = Child(dialog.gameObject, "VictoryDialog").AddComponent<VictoryDialogController>();
        victory.Label_Desc1 = Label(victory.gameObject, "Label_Desc1", "");
        victory.Label_Desc2 = Label(victory.gameObject, "Label_Desc2", "");
        victory.Label_Point = Label(victory.gameObject, "Label_Point", "");
        victory.AudioClip = Clip("zafer");
        EndButtons(victory.gameObject, click);

        var defeat = dialog.DefeatDialogController = Child(dialog.gameObject, "DefeatDialog").AddComponent<DefeatDialogController>();
        defeat.Label_Desc1 = Label(defeat.gameObject, "Label_Desc1", "");
        defeat.Label_Desc2 = Label(defeat.gameObject, "Label_Desc2", "");
        defeat.AudioClip = Clip("yenilgi");
        EndButtons(defeat.gameObject, click);

        // The confirm dialog starts hidden like the main dialog; its question label is not kept in
        // a field.
        var confirm = controller.ConfirmDialogController = Hidden(Child(scene, "ConfirmDialog")).AddComponent<ConfirmDialogController>();
        Label(confirm.gameObject, "Label_Question", "Oyundan çıkmak istediğine emin misin?");
        confirm.Button_Yes = Button(confirm.gameObject, "Button_Yes", "Evet");
        confirm.Button_No = Button(confirm.gameObject, "Button_No", "Hayır");

        var player = Child(scene, "Player");
        // The root sits at the origin, so the player's world position is (0, 1, -4);
        // GameController.Awake records this, and Level_Load puts the player back there.
        player.transform.localPosition = new Vector3(0, 1, -4);
        // Host's enter command finds the player by this component and checks the vp_FPInput below,
        // which GameController enables and disables.
        player.AddComponent<vp_FPPlayerEventHandler>();
        controller.Player = player.transform;
        controller.PlayerInput = player.AddComponent<vp_FPInput>();

        // The order must match LevelEnum, because GameController indexes Levels by (int)level.
        controller.Levels = new[] { Mutfak(scene), Salon(scene), YatakOdasi(scene) };

        // Activation comes after all wiring, so GameController.Awake finds Player,
        // ProgressController and TimePanelController already set.
        scene.SetActive(true);
        FrameDriver.Step();
        return controller;
    }

    static GameObject Mutfak(GameObject scene)
    {
        var room = Hidden(Child(scene, "Mutfak"));
        var cupboard = Item<InteractableObject_Cupboard>(room);
        var door = Item<InteractableObject_CupboardDoor>(room);
        // The door swings on a hinge limited to 0 to 90 degrees and is given the cupboard's
        // collider.
        door.gameObject.AddComponent<HingeJoint>().limits = new JointLimits { min = 0, max = 90 };
        door.CollideObject = cupboard.collider;
        door.AudioClip = Clip("kapi_carpmasi");
        // The drawer's joint breaks at a force of 200 and limits movement along z.
        var drawer = Item<InteractableObject_Drawer>(room).gameObject.AddComponent<ConfigurableJoint>();
        drawer.breakForce = 200;
        drawer.zMotion = ConfigurableJointMotion.Limited;
        var fridge = Item<InteractableObject_Fridge>(room);
        Item<InteractableObject_Oven>(room);
        Item<InteractableObject_MicroWave>(room);
        Item<InteractableObject_DishWasher>(room);
        Item<InteractableObject_Stuff>(room);
        // Every room gets a dummy object, the kind InteractableManager_Dummy asks about and the
        // totals leave out.
        Item<InteractableObject_Dummy>(room);
        // This zone depends on the fridge and the cupboard; the corner zone below passes no
        // dependencies.
        Zone(room, "SafeZone_BuzdolabiYani", new Vector3(2, 0, 1), fridge, cupboard);
        Zone(room, "SafeZone_Kose", new Vector3(-2, 0, 2));
        return room;
    }

    static GameObject Salon(GameObject scene)
    {
        var room = Hidden(Child(scene, "Salon"));
        Item<InteractableObject_TV>(room);
        var library = Item<InteractableObject_Library>(room);
        Item<InteractableObject_Painting>(room);
        Item<InteractableObject_FloorLamp>(room);
        var radio = Item<InteractableObject_Radio>(room);
        // The radio gets two child rigidbodies, Radio_Govde and Radio_Anten, which are kept in its
        // Rigidbodies array.
        radio.Rigidbodies = new[] { "Radio_Govde", "Radio_Anten" }.Select(n => Child(radio.gameObject, n).AddComponent<Rigidbody>()).ToArray();
        var table = Item<InteractableObject_Table>(room);
        var shelf = Item<InteractableObject_Shelf>(room);
        shelf.Sticks = Hidden(Child(shelf.gameObject, "Sticks"));
        Item<InteractableObject_Dummy>(room);
        Zone(room, "SafeZone_MasaAlti", new Vector3(1, 0, 3), table, library);
        Zone(room, "SafeZone_Kose", new Vector3(-3, 0, 2));
        return room;
    }

    static GameObject YatakOdasi(GameObject scene)
    {
        var room = Hidden(Child(scene, "YatakOdasi"));
        // The kitchen also has an InteractableObject_Cupboard. GameController's levelObjects keeps
        // only the objects under the loaded room's transform, so the two cupboards are counted
        // apart.
        var cupboard = Item<InteractableObject_Cupboard>(room);
        Item<InteractableObject_Frame>(room);
        Item<InteractableObject_Stuff_Fix>(room);
        Item<InteractableObject_Dummy>(room);
        Zone(room, "SafeZone_DolapYani", new Vector3(2, 0, 2), cupboard);
        Zone(room, "SafeZone_Kose", new Vector3(-2, 0, 3));
        return room;
    }

    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    /// <summary>
    /// Returns the same object, so it can wrap a Child call inline.
    /// </summary>
    static GameObject Hidden(GameObject gameObject)
    {
        gameObject.SetActive(false);
        return gameObject;
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    static UILabel Label(GameObject parent, string name, string text)
    {
        var label = Child(parent, name).AddComponent<UILabel>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// A button has a collider, which the click reaches, and a label.
    /// </summary>
    static GameObject Button(GameObject parent, string name, string text)
    {
        var button = Child(parent, name);
        button.AddComponent<BoxCollider>();
        Label(button, "Label", text);
        return button;
    }

    /// <summary>
    /// Like Button, it gets a BoxCollider, because Host's click reaches only an enabled collider;
    /// the wrong-answer sprite starts hidden.
    /// </summary>
    static ButtonObject AnswerButton(GameObject parent, string name)
    {
        var button = Child(parent, name);
        button.AddComponent<BoxCollider>();
        var answer = button.AddComponent<ButtonObject>();
        answer.OptionText = Label(button, "Label_Option", "");
        answer.OptionImage = Child(button, "OptionImage").AddComponent<UISprite>();
        answer.WrongSprite = Hidden(Child(button, "Sprite_Wrong")).AddComponent<UISprite>();
        return answer;
    }

    static void EndButtons(GameObject dialog, AudioClip click)
    {
        Button(dialog, "Button_PlayAgain", "Tekrar Oyna").AddComponent<Button_PlayAgain>().ButtonClickSound = click;
        Button(dialog, "Button_NextLevel", "Sonraki Oda").AddComponent<Button_NextLevel>().ButtonClickSound = click;
    }

    /// <summary>
    /// Each object is named after its type and has a collider for clicks and a Rigidbody. It gets a
    /// texture of the same name as its Image, which OnClickGameobject passes to the question
    /// dialog.
    /// </summary>
    static T Item<T>(GameObject room) where T : InteractableObject, new()
    {
        var item = Child(room, typeof(T).Name);
        item.AddComponent<BoxCollider>();
        item.AddComponent<Rigidbody>();
        var interactable = item.AddComponent<T>();
        interactable.Image = new Texture2D { name = typeof(T).Name };
        return interactable;
    }

    /// <summary>
    /// A safe zone, with its marker and the scared pose model where the player is put.
    /// </summary>
    static SafeZone Zone(GameObject room, string name, Vector3 position, params InteractableObject[] dependencies)
    {
        // The position is local to the room; the ScaredPose below gets a MeshCollider and a second
        // BoxCollider that starts disabled.
        var zone = Child(room, name).AddComponent<SafeZone>();
        zone.transform.localPosition = position;
        zone.Dependencies = dependencies;
        Label(zone.gameObject, "Label_SafeZone", "Güvenli alan");
        zone.SacredPoseContainer = Child(zone.gameObject, "SacredPoseContainer").transform;
        var pose = Child(zone.SacredPoseContainer.gameObject, "ScaredPose");
        pose.AddComponent<MeshCollider>();
        pose.AddComponent<BoxCollider>().enabled = false;
        pose.AddComponent<ScaredPoseController>();
        return zone;
    }
}
