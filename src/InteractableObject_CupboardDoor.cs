/*
 * Hinged door registered with InteractableManager_CupboardDoor. Registration stores the HingeJoint
 * and its limits, and builds a copy of those limits with max set to 0. DoAction applies that copy,
 * and a full reset restores the stored limits. When the CollideObject enters this object's
 * trigger, SoundController plays a sound for this collider.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class InteractableObject_CupboardDoor : InteractableObject
{
    public Collider CollideObject;

    private HingeJoint _joint;
    private JointLimits _limitsInitial;
    private JointLimits _limitsFreeze;

    public override bool RegisterToManager()
    {
        bool isSuccess = false;

        var managers = GameController.Instance.InteractableController.Managers;

        for (int i = 0; i < managers.Count; i++)
        {
            if (managers[i].GetType() == typeof(InteractableManager_CupboardDoor))
            {
                this.InteractableManager = managers[i];
                InteractableManager.Register(this);
                isSuccess = true;

                // The joint and the saved limits exist only after registration, so calling
                // DoAction earlier finds no joint.
                _joint = GetComponent<HingeJoint>();

                // JointLimits is a struct, so changing _limitsFreeze.max leaves _limitsInitial
                // unchanged.
                _limitsFreeze = _limitsInitial = this.hingeJoint.limits;
                // Setting max to 0 caps the hinge angle at 0 degrees while keeping the original
                // min.
                _limitsFreeze.max = 0;

                break;
            }
        }


        return isSuccess;
    }

    public override void DoAction()
    {
        base.DoAction();
        Debug.Log("Interactable_CupboardDoor DoAction");

        _joint.limits = _limitsFreeze;
    }

    public override void Reset(bool forComparison = false)
    {
        base.Reset(false);
        Debug.Log("Interactable_CupboardDoor Reset");

        // With forComparison, the frozen limits stay in place while the pose and IsFixed reset.
        if(!forComparison)
            this.hingeJoint.limits = _limitsInitial;
    }

    void OnTriggerEnter(Collider other)
    {
        // Only CollideObject triggers the sound; any other collider is ignored.
        if (other == CollideObject)
        {
            SoundController.Instance.PlaySound(collider);
        }     
    }

}
