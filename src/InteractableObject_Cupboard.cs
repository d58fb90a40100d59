/*
 * Cupboard registered with InteractableManager_Cupboard. Fixing it freezes all rigidbody
 * constraints and sets its mass to 100. A full reset clears the constraints and restores the mass
 * saved at registration.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class InteractableObject_Cupboard : InteractableObject
{
    /// <summary>
    /// Stays zero until registration succeeds, so a full reset before then would set the mass to
    /// zero.
    /// </summary>
    float _mass = 0;

    public override bool RegisterToManager()
    {
        bool isSuccess = false;

        var managers = GameController.Instance.InteractableController.Managers;

        for (int i = 0; i < managers.Count; i++)
        {
            // Requires an exact runtime type match, so a subclass of the manager type is not
            // accepted.
            if (managers[i].GetType() == typeof(InteractableManager_Cupboard))
            {
                this.InteractableManager = managers[i];
                InteractableManager.Register(this);
                isSuccess = true;

                _mass = rigidbody.mass;
                break;
            }
        }

        return isSuccess;
    }

    public override void DoAction()
    {
        base.DoAction();
        Debug.Log("Interactable_Cupboard DoAction");

        rigidbody.constraints = RigidbodyConstraints.FreezeAll;

        rigidbody.mass = 100;
    }

    public override void Reset(bool forComparison = false)
    {
        base.Reset(false);
        Debug.Log("Interactable_Cupboard Reset");

        // With forComparison, the pose and IsFixed still reset, but the freeze and the mass of 100
        // remain.
        if (!forComparison)
        {
            rigidbody.constraints = RigidbodyConstraints.None;

            rigidbody.mass = _mass;
        }
    }
}
