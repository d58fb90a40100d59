/*
 * Holds one question (a title, a text and three options) and the objects of its kind that
 * registered. Register refreshes the progress display. A click opens the question dialog with two
 * callbacks: a right answer runs the object's action and refreshes progress, and a wrong answer
 * takes WrongAnswerPenalty seconds off the timer.
 */
using System.Collections.Generic;

/// <summary>
/// The question for every object of one kind. The objects register here, and a click on one asks it.
/// </summary>
public abstract class InteractableManager
{
    public string Title { get; private set; }
    public string Description { get; private set; }
    public OptionEnum[] Options { get; private set; }
    public OptionEnum CorrectOption { get; private set; }

    public List<InteractableObject> Objects { get; private set; }

    protected InteractableManager(string title, string description, OptionEnum correctOption, OptionEnum wrongOption1, OptionEnum wrongOption2)
    {
        Title = title;
        Description = description;
        CorrectOption = correctOption;
        // The correct option is always element 0 of Options.
        Options = new OptionEnum[] { correctOption, wrongOption1, wrongOption2 };
        Objects = new List<InteractableObject>();
    }

    public void Register(InteractableObject interactableObject)
    {
        Objects.Add(interactableObject);
        // Needs GameController.Instance, which GameController.Awake sets.
        GameController.Instance.UpdateProgress();
    }

    public void OnClickGameobject(InteractableObject interactableObject)
    {
        // A secured object asks no more.
        if (interactableObject.IsFixed)
            return;

        GameController.Instance.DialogController.QuestionDialogController.OpenQuestionDialog(this,
            () =>
            {
                // UpdateProgress comes after DoAction, so the recount follows the action.
                interactableObject.DoAction();
                GameController.Instance.UpdateProgress();
            },
            () => GameController.Instance.TimePanelController.IncreaseTime(-GameController.Instance.WrongAnswerPenalty),
            interactableObject.Image);
    }
}
