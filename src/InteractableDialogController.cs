/*
 * Fills and runs the question dialog. OpenQuestionDialog asks DialogController to show the
 * Question child, loads the title, description, optional image and shuffled answer buttons, and
 * stores two callbacks. EvaluateAnswer takes the pressed button, plays feedback and runs the
 * matching callback.
 */
using UnityEngine;
using System;

public class InteractableDialogController : MonoBehaviour
{
    public UITexture ImageContainer;
    public UILabel Label_QuestionDescription;
    public AudioClip CorrectAnswerSounds;
    public AudioClip WrongAnswerSounds;
    public ButtonObject[] QuestionAnswerButtons;

    private Action _correctAnswerAction;
    private Action _wrongAnswerAction;

    public static InteractableDialogController Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }

    public void OpenQuestionDialog(InteractableManager interactableManager, Action correctAnswerAction, Action wrongAnswerAction, Texture2D texture = null)
    {
        // Nothing is set up if the dialog is refused, for example when a question is already open
        // or the simulation has started.
        if (!GameController.Instance.DialogController.OpenDialog(DialogController.DialogTypes.Question, interactableManager.Title))
            return;

        GameController.Instance.TimePanelController.PlaceOverDialog();

        GameController.Instance.DialogController.EnableButtonBack(true);

        // Without a texture, the previous image stays.
        if (texture != null)
            ImageContainer.mainTexture = texture;

        var interactableOptions = interactableManager.Options;
        var interactableAnswer = interactableManager.CorrectOption;

        Label_QuestionDescription.text = interactableManager.Description;

        _correctAnswerAction = correctAnswerAction;
        _wrongAnswerAction = wrongAnswerAction;

        // Shuffling the buttons rather than the options randomizes the answer order. The loop then
        // needs Options to hold at least as many entries as there are buttons.
        QuestionAnswerButtons.Shuffle();

        for (int i = 0; i < QuestionAnswerButtons.Length; i++)
            QuestionAnswerButtons[i].SetProperties(interactableOptions[i], interactableAnswer);
    }

    public void EvaluateAnswer(ButtonObject targetButton)
    {
        if (targetButton.IsCorrect)
        {
            UISoundController.Play_SFX(this.CorrectAnswerSounds);

            foreach (var button in QuestionAnswerButtons)
                button.EnableButton(false);

            // Closing before the callback restores player touch first. A wrong answer only
            // disables that one button and keeps the dialog open for another try.
            GameController.Instance.DialogController.CloseDialog(null);

            if (_correctAnswerAction != null)
                _correctAnswerAction();
        }
        else
        {
            UISoundController.Play_SFX(this.WrongAnswerSounds);

            targetButton.EnableButton(false);

            if (_wrongAnswerAction != null)
                _wrongAnswerAction();
        }
    }
}
