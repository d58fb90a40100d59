/*
 * Fills and shows the victory dialog. It asks DialogController for the Victory child with a fixed
 * title, plays its sound, drops the timer panel below the dialog and hides the back button. It
 * then writes result texts from GameController's counts, elapsed time and point string.
 */
using UnityEngine;

public class VictoryDialogController : MonoBehaviour
{
    public UILabel Label_Desc1;
    public UILabel Label_Desc2;
    public UILabel Label_Point;

    public AudioClip AudioClip;

    public void OpenVictoryDialog()
    {
        // If the victory dialog is already open, the sound and texts are not repeated.
        if (!GameController.Instance.DialogController.OpenDialog(DialogController.DialogTypes.Victory, "TEBRİKLER!"))
            return;

        UISoundController.Play_SFX(this.AudioClip);

        GameController.Instance.TimePanelController.PlaceUnderDialog();

        // With the back button hidden, this dialog cannot be closed through that button.
        GameController.Instance.DialogController.EnableButtonBack(false);

        // Separate texts for all, some and none of the objects fixed.
        if (GameController.Instance.AllObjects_Fixed)
            Label_Desc1.text = string.Format("Deprem başlamadan önce {0} objenin hepsini doğru şekilde sabitledin!", GameController.Instance.Objects_Total);
        else if (GameController.Instance.Objects_Fixed > 0)
            Label_Desc1.text = string.Format("Deprem başlamadan önce {0} objenin sadece {1} tanesini doğru şekilde sabitledin!", GameController.Instance.Objects_Total, GameController.Instance.Objects_Fixed);
        else
            Label_Desc1.text = string.Format("Deprem başlamadan önce {0} objenin hiçbirini doğru şekilde sabitleyemedin!", GameController.Instance.Objects_Total);

        // Elapsed time is total minus remaining seconds, shown with two decimals; for example, 60
        // and 47.5 give "12.50".
        Label_Desc2.text = string.Format("Üstelik sadece {0} saniye içerisinde güvenli bir alana sığınmayı başardın!", GameController.Instance.TimePanelController.ElapsedTime.ToString("0.00"));

        Label_Point.text = GameController.Instance.GetCalculatedPointString();
    }
}
