/*
 * Area the player interacts with through vp_Interactable. It registers with SafeZoneController in
 * Start, and each interaction raises PlayerIsEntered with SacredPoseContainer. ShowZone activates
 * it only when every object in Dependencies is fixed, and HideZone always deactivates it.
 */
using UnityEngine;
using System;

public class SafeZone : vp_Interactable
{
    public Action<Transform> PlayerIsEntered;

    public InteractableObject[] Dependencies;
    public Transform SacredPoseContainer;

    void Start()
    {
        // Calls the base Start so that vp_Interactable's own setup still runs.
        base.Start();

        SafeZoneController.Instance.Register(this);
    }

    public override bool TryInteract(vp_FPPlayerEventHandler player)
    {
        Debug.Log("INTERACTION WAS HERE");

        firePlayerIsEnteredEvent();

        // Always reports the interaction as handled, whether or not anyone subscribed to the
        // event.
        return true;
    }

    private void firePlayerIsEnteredEvent()
    {
        if (PlayerIsEntered != null)
        {
            PlayerIsEntered(SacredPoseContainer);
        }
    }

    public bool IsAllowed()
    {
        bool ret = true;

        // An empty array leaves ret true, so the zone is shown. A single unfixed dependency makes
        // the result false.
        for (int i = 0; i < Dependencies.Length; i++)
        {
            ret = ret && Dependencies[i].IsFixed;
        }

        return ret;
    }

    public void ShowZone()
    {
        gameObject.SetActive(IsAllowed());
    }

    public void HideZone()
    {
        gameObject.SetActive(false);
    }
}
