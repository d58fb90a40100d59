/*
 * Bookcase-like object registered with InteractableManager_Library. DoAction freezes all
 * constraints on the rigidbody, and a full reset sets them back to None after the base restores
 * the pose.
 */
using UnityEngine;

public class InteractableObject_Library : InteractableObject
{
    public override bool RegisterToManager()
    {
        bool isSuccess = false;

        var managers = GameController.Instance.InteractableController.Managers;

        for (int i = 0; i < managers.Count; i++)
        {
            // The first manager with exactly this runtime type is taken; without one, the method
            // returns false and the coroutine retries.
            if (managers[i].GetType() == typeof(InteractableManager_Library))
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
        Debug.Log("Interactable_Library DoAction");

        rigidbody.constraints = RigidbodyConstraints.FreezeAll;
    }

    public override void Reset(bool forComparison = false)
    {
        base.Reset(false);
        Debug.Log("Interactable_Library Reset");

        // A comparison reset keeps the constraints frozen.
        if (!forComparison)
        {
            rigidbody.constraints = RigidbodyConstraints.None;
        }
    }
}
