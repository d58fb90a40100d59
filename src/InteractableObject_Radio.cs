/*
 * Radio made of several bodies, registered with InteractableManager_Radio. DoAction freezes every
 * rigidbody listed in Rigidbodies, and a full reset sets each one's constraints back to None. The
 * radio's own transform pose is restored by the base Reset.
 */
using UnityEngine;

public class InteractableObject_Radio : InteractableObject
{
    /// <summary>
    /// Assigned in the inspector. With an empty array, fixing only sets IsFixed.
    /// </summary>
    public Rigidbody[] Rigidbodies;

    public override bool RegisterToManager()
    {
        bool isSuccess = false;

        var managers = GameController.Instance.InteractableController.Managers;

        for (int i = 0; i < managers.Count; i++)
        {
            // Exact type match against each manager; the first match wins, and no match means a
            // retry.
            if (managers[i].GetType() == typeof(InteractableManager_Radio))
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
        Debug.Log("InteractableObject_Radio DoAction");

        for (int i = 0; i < Rigidbodies.Length; i++)
        {
            Rigidbodies[i].constraints = RigidbodyConstraints.FreezeAll;
        }
    }

    public override void Reset(bool forComparison = false)
    {
        base.Reset(false);
        Debug.Log("InteractableObject_Radio Reset");

        if (!forComparison)
        {
            // forComparison skips this loop, leaving every listed body frozen.
            for (int i = 0; i < Rigidbodies.Length; i++)
            {
                Rigidbodies[i].constraints = RigidbodyConstraints.None;
            }
        }
    }
}
