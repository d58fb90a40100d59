/*
 * Shows one answer option from GameController.Instance.OptionsDict and forwards clicks to
 * InteractableDialogController.Instance.EvaluateAnswer, which can read IsCorrect and FixOption.
 * SetProperties must run before any click. EnableButton switches the collider, the wrong-answer
 * sprite and the text colour together.
 */
using UnityEngine;

public class ButtonObject : MonoBehaviour
{
    public bool IsCorrect { get; private set; }
    public FixOption FixOption { get; private set; }
    public UILabel OptionText;
    public UISprite OptionImage;
    public UISprite WrongSprite;

    public void SetProperties(OptionEnum optionKey, OptionEnum correctOption)
    {
        FixOption = GameController.Instance.OptionsDict[optionKey];

        OptionText.text = FixOption.Description;
        OptionImage.spriteName = FixOption.SpriteName;

        // True only when this option's key equals the correct key passed in.
        IsCorrect = (optionKey == correctOption);

        EnableButton(true);
    }

    void OnClick()
    {
        InteractableDialogController.Instance.EvaluateAnswer(this);
    }

    public void EnableButton(bool isEnabled)
    {
        // With the collider off, clicks stop reaching OnClick. A disabled button shows WrongSprite
        // and red text.
        this.gameObject.collider.enabled = isEnabled;
        this.WrongSprite.gameObject.SetActive(!isEnabled);
        this.OptionText.color = isEnabled ? new Color(0.20f, 0.20f, 0.10f) : new Color(0.70f, 0f, 0f);
    }
}
