/*
 * Plays the click sound, then asks GameController to open the exit confirmation dialog.
 */
using UnityEngine;

public class Button_Exit : MonoBehaviour
{
    public AudioClip ButtonClickSound;

    void OnClick()
    {
        UISoundController.Play_SFX(ButtonClickSound);
        GameController.Instance.OpenConfirmDialog();
    }
}
