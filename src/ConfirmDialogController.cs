/*
 * Singleton yes/no dialog that OpenConfirmDialog shows by activating its GameObject. Yes exits the
 * game through GameController, and No hides the dialog again. Awake wires both buttons through
 * UIEventListener, so both button fields must be assigned before Awake runs.
 */
using UnityEngine;

public class ConfirmDialogController : MonoBehaviour
{
    public GameObject Button_Yes;
    public GameObject Button_No;
    public static ConfirmDialogController Instance;

    void Awake()
    {
        // Each Awake overwrites Instance, so the most recently awakened dialog is the one used.
        Instance = this;

        UIEventListener.Get(Button_Yes).onClick += buttonYesOnClick;
        UIEventListener.Get(Button_No).onClick += buttonNoOnClick;
    }

    void buttonYesOnClick(GameObject sender)
    {
        GameController.Instance.ExitGame();
    }

    void buttonNoOnClick(GameObject sender)
    {
        this.gameObject.SetActive(false);
    }

    public void OpenConfirmDialog()
    {
        this.gameObject.SetActive(true);
    }
}
