using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scene, the game's Instances and the host's frames are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs, played through the example's scene and its commands, then the rules they rest on.
/// </summary>
public class GameTests
{
    readonly GameController _game = SceneBuilder.Build();

    static void Do(params string[] commands)
    {
        foreach (var command in commands)
            Assert.Null(Host.Execute(command));
    }

    static string Text(string name)
    {
        return Host.Find(name).GetComponent<UILabel>().text;
    }

    static T Object<T>() where T : Component
    {
        return FrameDriver.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).First(c => c != null);
    }

    GameObject AnswerButton(bool correct)
    {
        return _game.DialogController.QuestionDialogController.QuestionAnswerButtons.First(b => b.IsCorrect == correct && b.collider.enabled).gameObject;
    }

    void Secure(params string[] names)
    {
        foreach (var name in names)
        {
            Do("click " + name);
            Do("click " + AnswerButton(true).name);
        }
    }

    static void Room(string button)
    {
        Do("click " + button, "wait 1");
    }

    static string Played(Action action)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        action();
        Console.SetOut(console);
        return output.ToString();
    }

    [Fact]
    public void ChoosingARoomShowsItsCountdownAndProgress()
    {
        Do("click Button_OpenSalonScene", "wait 3");

        Assert.Null(Host.Find("Menu"));
        Assert.Equal("57", Text("Label_Time"));
        Assert.Equal("0/7", Text("Label_Progress"));
        Assert.False(_game.SimulationStarted);
    }

    [Fact]
    public void AWrongAnswerCostsTimeAndTheRightOneSecuresTheObject()
    {
        Room("Button_OpenSalonScene");
        Do("click InteractableObject_TV");
        Assert.Equal("Televizyon", Text("Label_Title"));
        Assert.Equal("Deprem sırasında televizyonun devrilmemesi için ne yapmalısın?", Text("Label_QuestionDescription"));

        var wrong = AnswerButton(false);
        var played = Played(() => Do("click " + wrong.name));
        Assert.Contains("[ses] yanlis_cevap", played);
        Assert.Equal(54, _game.TimePanelController.RemainedTime);
        Assert.Equal(0.7f, wrong.GetComponent<ButtonObject>().OptionText.color.r);
        Assert.True(wrong.GetComponent<ButtonObject>().WrongSprite.gameObject.activeSelf);
        Assert.NotNull(Host.Execute("click " + wrong.name));

        Do("click " + AnswerButton(true).name);
        var tv = Object<InteractableObject_TV>();
        Assert.Null(Host.Find("Dialog"));
        Assert.Equal(RigidbodyConstraints.FreezeAll, tv.rigidbody.constraints);
        Assert.Equal("1/7", Text("Label_Progress"));

        Do("click InteractableObject_TV");
        Assert.Null(Host.Find("Dialog"));
    }

    [Fact]
    public void ADummyAsksButNeverCounts()
    {
        Room("Button_OpenSalonScene");
        Do("click InteractableObject_Dummy");
        Assert.Equal("Bir şey yapmaya gerek yok", AnswerButton(true).GetComponent<ButtonObject>().OptionText.text);

        Do("click " + AnswerButton(true).name);

        Assert.True(Object<InteractableObject_Dummy>().IsFixed);
        Assert.Equal("0/7", Text("Label_Progress"));
    }

    [Fact]
    public void TheBackButtonClosesTheQuestionAndGivesControlBack()
    {
        Room("Button_OpenSalonScene");
        Do("click InteractableObject_TV");
        Assert.False(_game.PlayerInput.enabled);

        // A question open is not replaced by another.
        Do("click InteractableObject_Library");
        Assert.Equal("Televizyon", Text("Label_Title"));

        Do("click Button_Back");
        Assert.Null(Host.Find("Dialog"));
        Assert.True(_game.PlayerInput.enabled);
        Assert.True(Screen.lockCursor);
    }

    [Fact]
    public void TheEarthquakeStartsWhenTheTimeRunsOut()
    {
        Room("Button_OpenSalonScene");
        Secure("InteractableObject_Table");
        Do("click InteractableObject_TV", "wait 60");

        Assert.True(_game.SimulationStarted);
        Assert.Null(Host.Find("Dialog"));
        Assert.True(_game.PlayerInput.enabled);
        Assert.NotNull(Host.Find("SafeZone_Kose"));
        Assert.Null(Host.Find("SafeZone_MasaAlti"));

        Do("click InteractableObject_TV");
        Assert.Null(Host.Find("Dialog"));
    }

    [Fact]
    public void TheEarthquakeStartsAtOnceWhenEveryObjectIsSecured()
    {
        Room("Button_OpenYatakOdasiScene");
        Secure("InteractableObject_Cupboard", "InteractableObject_Frame");
        Assert.False(_game.SimulationStarted);

        Secure("InteractableObject_Stuff_Fix");

        Assert.True(_game.SimulationStarted);
        Assert.NotNull(Host.Find("SafeZone_DolapYani"));
    }

    [Fact]
    public void ShelteringInAZoneWins()
    {
        Room("Button_OpenYatakOdasiScene");
        Secure("InteractableObject_Cupboard", "InteractableObject_Frame", "InteractableObject_Stuff_Fix");
        Do("wait 2", "enter SafeZone_DolapYani", "wait 3");

        Assert.Equal("TEBRİKLER!", Text("Label_Title"));
        Assert.Equal("Deprem başlamadan önce 3 objenin hepsini doğru şekilde sabitledin!", Text("Label_Desc1"));
        Assert.Equal("Üstelik sadece 2.00 saniye içerisinde güvenli bir alana sığınmayı başardın!", Text("Label_Desc2"));
        Assert.Equal("430 PUAN", Text("Label_Point"));
        Assert.Equal(Host.Find("SacredPoseContainer").transform.position, _game.Player.position);
        Assert.NotNull(Host.Execute("enter SafeZone_Kose"));
    }

    [Fact]
    public void TheShelterTimeRunningOutIsDefeat()
    {
        Room("Button_OpenSalonScene");
        Do("wait 60", "wait 15");

        Assert.Equal("KAYBETTİN!", Text("Label_Title"));
        Assert.Equal("0.0", Text("Label_Time"));
        Assert.Equal("Deprem başlamadan önce 7 objenin hiçbirini doğru şekilde sabitleyemedin!", Text("Label_Desc1"));
        Assert.Equal("Üstelik güvenli alana da sığınamadın!\n\n\nTekrar dene!", Text("Label_Desc2"));
    }

    [Fact]
    public void PlayAgainStartsTheSameRoomAnew()
    {
        Room("Button_OpenYatakOdasiScene");
        Secure("InteractableObject_Cupboard", "InteractableObject_Frame", "InteractableObject_Stuff_Fix");
        Do("enter SafeZone_Kose", "click Button_PlayAgain");

        Assert.False(_game.SimulationStarted);
        Assert.False(Object<InteractableObject_Cupboard>().IsFixed);
        Assert.Null(Host.Find("SafeZone_Kose"));
        Assert.Equal(new Vector3(0, 1, -4), _game.Player.position);
        Assert.Equal("0/3", Text("Label_Progress"));
        Assert.Equal("60", Text("Label_Time"));
        Assert.True(_game.PlayerInput.enabled);
    }

    [Fact]
    public void NextLevelGoesBackToTheMenu()
    {
        Room("Button_OpenSalonScene");
        Do("wait 75", "click Button_NextLevel");

        Assert.NotNull(Host.Find("Menu"));
        Assert.Null(Host.Find("Salon"));
        Assert.Null(Host.Find("Dialog"));
        Assert.False(_game.PlayerInput.enabled);
    }

    [Fact]
    public void ExitAsksFirst()
    {
        Do("click Button_Exit", "click Button_No");
        Assert.Null(Host.Find("ConfirmDialog"));
        Assert.False(Application.QuitRequested);

        Do("click Button_Exit", "click Button_Yes");
        Assert.True(Application.QuitRequested);
    }

    [Fact]
    public void TheCupboardDoorKnocksOnlyOnItsCupboard()
    {
        Room("Button_OpenMutfakScene");

        Assert.Contains("[ses] kapi_carpmasi", Played(() => Do("trigger InteractableObject_CupboardDoor InteractableObject_Cupboard")));
        Assert.DoesNotContain("[ses]", Played(() => Do("trigger InteractableObject_CupboardDoor InteractableObject_Fridge")));
    }

    [Fact]
    public void TheScaredPoseUsesItsBoxCollider()
    {
        Do("click Button_OpenMutfakScene");

        Assert.True(FrameDriver.Objects.First(o => o.name == "ScaredPose").GetComponent<BoxCollider>().enabled);
    }

    static string State(InteractableObject o)
    {
        var joint = o.GetComponent<ConfigurableJoint>();
        var radio = o as InteractableObject_Radio;
        var shelf = o as InteractableObject_Shelf;

        return string.Join(" ", o.gameObject.activeSelf, o.rigidbody.constraints, o.rigidbody.mass,
            o.hingeJoint == null ? "" : o.hingeJoint.limits.max.ToString(),
            joint == null ? "" : joint.breakForce + " " + joint.xMotion + joint.zMotion,
            radio == null ? "" : string.Join(",", radio.Rigidbodies.Select(b => b.constraints)),
            shelf == null ? "" : shelf.Sticks.activeSelf.ToString());
    }

    [Fact]
    public void EveryObjectTypeSecuresAndResets()
    {
        foreach (LevelEnum level in Enum.GetValues(typeof(LevelEnum)))
        {
            _game.Level_Load(level);
            FrameDriver.Wait(0.2f);
        }

        var objects = _game.InteractableController.Managers.SelectMany(m => m.Objects).ToArray();
        Assert.Equal(17, objects.Select(o => o.GetType()).Distinct().Count());

        foreach (var o in objects)
        {
            var initial = State(o);
            o.DoAction();
            var secured = State(o);
            Assert.True(o.IsFixed);
            Assert.NotEqual(initial, secured);

            // A comparison reset keeps the object secured; a full one undoes all of it.
            o.Reset(true);
            Assert.False(o.IsFixed);
            Assert.Equal(secured, State(o));
            o.Reset();
            Assert.Equal(initial, State(o));
        }

        var drawer = objects.OfType<InteractableObject_Drawer>().Single();
        drawer.ForceFreeze = true;
        drawer.DoAction();
        var frozen = State(drawer);
        drawer.Reset();
        Assert.Equal(frozen, State(drawer));
    }

    [Fact]
    public void VictoryWithNothingSecuredSaysSo()
    {
        Room("Button_OpenSalonScene");
        Do("wait 60", "enter SafeZone_Kose");

        Assert.Equal("Deprem başlamadan önce 7 objenin hiçbirini doğru şekilde sabitleyemedin!", Text("Label_Desc1"));
    }

    [Fact]
    public void AllSecuredButNotShelteredIsStillDefeat()
    {
        Room("Button_OpenYatakOdasiScene");
        Secure("InteractableObject_Cupboard", "InteractableObject_Frame", "InteractableObject_Stuff_Fix");
        Do("wait 16");

        Assert.Equal("Deprem başlamadan önce 3 objenin hepsini doğru şekilde sabitleyebildin!", Text("Label_Desc1"));
        Assert.Equal("Ancak güvenli alana sığınamadın!\n\n\nTekrar dene!", Text("Label_Desc2"));
    }

    [Fact]
    public void PenaltiesStopAtZeroAndEndThePreparation()
    {
        Room("Button_OpenSalonScene");
        _game.WrongAnswerPenalty = 100;
        Do("click InteractableObject_TV");
        Do("click " + AnswerButton(false).name);
        Assert.Equal(0, _game.TimePanelController.RemainedTime);

        Do("wait 1");
        Assert.True(_game.SimulationStarted);
    }
}
