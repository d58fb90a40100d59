/*
 * Dishwasher registered with InteractableManager_DishWasher. DoAction marks it fixed and freezes
 * all rigidbody constraints. Reset restores the pose and, unless forComparison is set, clears the
 * constraints to None.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class InteractableObject_DishWasher : InteractableObject
{
    public override bool RegisterToManager()
    {
        bool isSuccess = false;

        var managers = GameController.Instance.InteractableController.Managers;

        for (int i = 0; i < managers.Count; i++)
        {
            // Stops at the first manager whose runtime type matches exactly. If none matches, the
            // method returns false and the base coroutine retries.
            if (managers[i].GetType() == typeof(InteractableManager_DishWasher))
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
        Debug.Log("InteractableManager_DishWasher DoAction");

        rigidbody.constraints = RigidbodyConstraints.FreezeAll;
    }

    public override void Reset(bool forComparison = false)
    {
        base.Reset(false);
        Debug.Log("InteractableManager_DishWasher Reset");

        // With forComparison, the freeze stays in place while the pose and IsFixed reset.
        if (!forComparison)
        {
            rigidbody.constraints = RigidbodyConstraints.None;
        }
    }
}
