/*
 * When clicked, loads the level chosen in the inspector field through GameController.Level_Load.
 */
using UnityEngine;

public class Button_OpenLevel : MonoBehaviour
{
    public LevelEnum level;

    void OnClick()
    {
        GameController.Instance.Level_Load(level);
    }
}
