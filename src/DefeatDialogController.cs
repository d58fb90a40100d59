/*
 * Fills in and shows the defeat dialog. OpenDefeatDialog first asks DialogController to open the
 * Defeat dialog. If that succeeds, it plays a sound, places the time panel under the dialog and
 * hides the back button. It then writes two labels from GameController's fix counts and the time
 * panel's remaining and elapsed times.
 */
using UnityEngine;

public class DefeatDialogController : MonoBehaviour
{
    public UILabel Label_Desc1;
    public UILabel Label_Desc2;

    public AudioClip AudioClip;

    public void OpenDefeatDialog()
    {
        // On a false return nothing else runs: no sound plays and both labels keep their previous
        // text.
        if(!GameController.Instance.DialogController.OpenDialog(DialogController.DialogTypes.Defeat, "KAYBETTİN!"))
            return;

        UISoundController.Play_SFX(AudioClip);

        GameController.Instance.TimePanelController.PlaceUnderDialog();
        GameController.Instance.DialogController.EnableButtonBack(false);

        // The first label reports the fix result in one of three forms: all objects fixed, some
        // fixed (the total and the fixed count, e.g. 3 of 5), or none fixed.
        if (GameController.Instance.AllObjects_Fixed)
        {
            Label_Desc1.text = string.Format("Deprem başlamadan önce {0} objenin hepsini doğru şekilde sabitleyebildin!", GameController.Instance.Objects_Total);

            // When RemainedTime is above zero, the text includes ElapsedTime formatted to two
            // decimals, e.g. 12.345 becomes 12.35. Otherwise a fixed text with no time is used.
            if (GameController.Instance.TimePanelController.RemainedTime > 0)
                Label_Desc2.text = string.Format("Üstelik güvenli alana sığınman {0} saniye sürdü.\n\nTekrar dene!", GameController.Instance.TimePanelController.ElapsedTime.ToString("0.00"));
            else
                Label_Desc2.text = "Ancak güvenli alana sığınamadın!\n\n\nTekrar dene!";             
        }
        else
        {
            // A fixed count of zero selects the text that takes only the total.
            if (GameController.Instance.Objects_Fixed > 0)
                Label_Desc1.text = string.Format("Deprem başlamadan önce {0} objenin sadece {1} tanesini doğru şekilde sabitleyebildin!", GameController.Instance.Objects_Total, GameController.Instance.Objects_Fixed);
            else
                Label_Desc1.text = string.Format("Deprem başlamadan önce {0} objenin hiçbirini doğru şekilde sabitleyemedin!", GameController.Instance.Objects_Total);

            // This is the same time check as in the all-fixed branch; only the text for the
            // no-time case differs.
            if (GameController.Instance.TimePanelController.RemainedTime > 0)
                Label_Desc2.text = string.Format("Üstelik güvenli alana sığınman {0} saniye sürdü.\n\nTekrar dene!", GameController.Instance.TimePanelController.ElapsedTime.ToString("0.00"));
            else
                Label_Desc2.text = "Üstelik güvenli alana da sığınamadın!\n\n\nTekrar dene!";         
        }
    }
}
