/*
 * Awake places the button 160 units right of its parent's origin. A click plays a sound and asks
 * GameController to unload the current level.
 */
using UnityEngine;

public class Button_NextLevel : MonoBehaviour
{
    public AudioClip ButtonClickSound;

    void Awake()
    {
        transform.localPosition = Vector3.right * 160;
    }

    void OnClick()
    {
        UISoundController.Play_SFX(ButtonClickSound);

        GameController.Instance.Level_Unload();
    }
}
