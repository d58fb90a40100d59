/*
 * Placeholder object registered with InteractableController.DummyManager rather than with the
 * Managers list. Registration marks it IsDummy, so ShouldBeFixed returns false, and Reset restores
 * only the base pose and flag.
 */
using UnityEngine;

public class InteractableObject_Dummy : InteractableObject
{
    public override bool RegisterToManager()
    {
        bool isSuccess = false;

        // While DummyManager is null, registration fails and the base coroutine keeps retrying.
        if (GameController.Instance.InteractableController.DummyManager != null)
        {
            this.InteractableManager = GameController.Instance.InteractableController.DummyManager;
            InteractableManager.Register(this);
            isSuccess = true;
            IsDummy = true;
        }


        return isSuccess;
    }

    public override void Reset(bool forComparison = false)
    {
        base.Reset(false);
        Debug.Log("InteractableObject_Dummy Reset");
    }
}
