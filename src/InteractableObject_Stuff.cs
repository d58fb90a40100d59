/*
 * Loose item registered with InteractableManager_Stuff. Fixing hides its whole GameObject, and a
 * full reset shows it again after the pose is restored.
 */
using UnityEngine;

public class InteractableObject_Stuff : InteractableObject
{
    public override bool RegisterToManager()
    {
        bool isSuccess = false;

        var managers = GameController.Instance.InteractableController.Managers;

        for (int i = 0; i < managers.Count; i++)
        {
            // The first manager of exactly this runtime type is used.
            if (managers[i].GetType() == typeof(InteractableManager_Stuff))
            {
                this.InteractableManager = managers[i];
                InteractableManager.Register(this);
                isSuccess = true;
                break;
            }
        }

        return isSuccess;
    }

    public override void DoAction()
    {
        base.DoAction();
        Debug.Log("InteractableObject_Stuff DoAction");

        // An inactive object receives no mouse events, so it cannot be clicked again until Reset
        // reactivates it.
        gameObject.SetActive(false);
    }

    public override void Reset(bool forComparison = false)
    {
        base.Reset(false);
        Debug.Log("InteractableObject_Stuff Reset");

        // With forComparison, the pose and IsFixed reset but the object stays hidden.
        if (!forComparison)
        {
            gameObject.SetActive(true);
        }
    }
}
