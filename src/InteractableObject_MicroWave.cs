/*
 * Microwave registered with InteractableManager_MicroWave. DoAction sets IsFixed and freezes the
 * rigidbody completely. Reset restores the pose and, unless forComparison is set, frees the
 * constraints.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class InteractableObject_MicroWave : InteractableObject
{
    public override bool RegisterToManager()
    {
        bool isSuccess = false;

        var managers = GameController.Instance.InteractableController.Managers;

        for (int i = 0; i < managers.Count; i++)
        {
            // Exact runtime type check; the first matching manager gets this object, and no match
            // means a retry 0.05 s later.
            if (managers[i].GetType() == typeof(InteractableManager_MicroWave))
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
        Debug.Log("InteractableObject_MicroWave DoAction");

        rigidbody.constraints = RigidbodyConstraints.FreezeAll;
    }

    public override void Reset(bool forComparison = false)
    {
        base.Reset(false);
        Debug.Log("InteractableObject_MicroWave Reset");

        // With forComparison, the freeze is kept while the pose and IsFixed reset.
        if (!forComparison)
        {
            rigidbody.constraints = RigidbodyConstraints.None;
        }
    }
}
