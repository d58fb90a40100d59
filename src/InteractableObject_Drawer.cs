/*
 * Drawer on a ConfigurableJoint, registered with InteractableManager_Drawer. Registration saves
 * the joint's break force and its X, Y and Z motion modes. DoAction sets an infinite break force
 * and locks all three axes, and a full reset puts the saved values back. ForceFreeze makes resets
 * leave the joint locked.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class InteractableObject_Drawer : InteractableObject
{
    /// <summary>
    /// When true, Reset skips restoring the joint, so a drawer fixed once stays locked after later
    /// resets even though IsFixed becomes false.
    /// </summary>
    public bool ForceFreeze;

    private ConfigurableJoint _joint;
    private float _breakForce;
    private ConfigurableJointMotion _configurableJointMotion_X;
    private ConfigurableJointMotion _configurableJointMotion_Y;
    private ConfigurableJointMotion _configurableJointMotion_Z;

    public override bool RegisterToManager()
    {
        bool isSuccess = false;

        var managers = GameController.Instance.InteractableController.Managers;

        for (int i = 0; i < managers.Count; i++)
        {
            if (managers[i].GetType() == typeof(InteractableManager_Drawer))
            {
                this.InteractableManager = managers[i];
                InteractableManager.Register(this);
                isSuccess = true;

                // The joint is read only here, after a matching manager is found; before that,
                // DoAction and Reset have no joint to use.
                _joint = GetComponent<ConfigurableJoint>();
                // Saved so that a reset can undo the infinite break force that DoAction sets.
                _breakForce = _joint.breakForce;
                _configurableJointMotion_X = _joint.xMotion;
                _configurableJointMotion_Y = _joint.yMotion;
                _configurableJointMotion_Z = _joint.zMotion;
                break;
            }
        }

        return isSuccess;
    }

    public override void DoAction()
    {
        base.DoAction();
        Debug.Log("InteractableObject_Drawer DoAction");

        // An infinite break force keeps the joint from breaking under any force.
        _joint.breakForce = Mathf.Infinity;
        _joint.xMotion = ConfigurableJointMotion.Locked;
        _joint.yMotion = ConfigurableJointMotion.Locked;
        _joint.zMotion = ConfigurableJointMotion.Locked;
    }

    public override void Reset(bool forComparison = false)
    {
        base.Reset(false);
        Debug.Log("InteractableObject_Drawer Reset");

        // The joint is restored only when both forComparison and ForceFreeze are false.
        if (!forComparison)
        {
            if (!ForceFreeze)
            {
                _joint.breakForce = _breakForce;
                _joint.xMotion = _configurableJointMotion_X;
                _joint.yMotion = _configurableJointMotion_Y;
                _joint.zMotion = _configurableJointMotion_Z;
            }
        }   
    }
}
