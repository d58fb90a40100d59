/*
 * Awake places the button 120 units left of its parent's origin. A click plays a sound, closes the
 * open dialog through DialogController.CloseDialog(null), and then restarts the game, in that
 * order.
 */
using UnityEngine;

public class Button_PlayAgain : MonoBehaviour
{
    public AudioClip ButtonClickSound;

    void Awake()
    {
        transform.localPosition = Vector3.left * 120;
    }

    void OnClick()
    {
        UISoundController.Play_SFX(ButtonClickSound);

        GameController.Instance.DialogController.CloseDialog(null); // Close Victory Dialog

        GameController.Instance.RestartGame();
    }
}
