/*
 * Shelf registered with InteractableManager_Shelf. Fixing activates the Sticks object, and a full
 * reset deactivates it again. The class itself changes no physics.
 */
using UnityEngine;

public class InteractableObject_Shelf : InteractableObject
{
    public GameObject Sticks;

    public override bool RegisterToManager()
    {
        bool isSuccess = false;

        var managers = GameController.Instance.InteractableController.Managers;

        for (int i = 0; i < managers.Count; i++)
        {
            // Takes the first manager of exactly this type; otherwise the method returns false and
            // the coroutine retries.
            if (managers[i].GetType() == typeof(InteractableManager_Shelf))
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
        Debug.Log("Interactable_Shelf DoAction");

        // When Sticks is not assigned, fixing only sets IsFixed.
        if (Sticks != null)
        {
            Sticks.SetActive(true);
        }
    }

    public override void Reset(bool forComparison = false)
    {
        base.Reset(false);
        Debug.Log("Interactable_Shelf Reset");

        // A comparison reset leaves the sticks visible.
        if (!forComparison)
        {
            if (Sticks != null)
            {
                Sticks.SetActive(false);
            }
        }
    }
}
