/*
 * Holds one InteractableManager per kind of object, created in Start, and a separate DummyManager.
 * GameController's totals read only Managers, while Level_Load resets objects from both.
 */
using UnityEngine;
using System.Collections.Generic;

public class InteractableController : MonoBehaviour
{
    /// <summary>
    /// One manager of each kind; empty until Start, which the objects wait for before registering.
    /// </summary>
    public List<InteractableManager> Managers = new List<InteractableManager>();
    public InteractableManager DummyManager { get; private set; }

    void Start()
    {
        Managers.Add(new InteractableManager_Cupboard());
        Managers.Add(new InteractableManager_CupboardDoor());
        Managers.Add(new InteractableManager_DishWasher());
        Managers.Add(new InteractableManager_Drawer());
        Managers.Add(new InteractableManager_FloorLamp());
        Managers.Add(new InteractableManager_Frame());
        Managers.Add(new InteractableManager_Fridge());
        Managers.Add(new InteractableManager_Library());
        Managers.Add(new InteractableManager_MicroWave());
        Managers.Add(new InteractableManager_Oven());
        Managers.Add(new InteractableManager_Painting());
        Managers.Add(new InteractableManager_Radio());
        Managers.Add(new InteractableManager_Shelf());
        Managers.Add(new InteractableManager_Stuff());
        Managers.Add(new InteractableManager_Stuff_Fix());
        Managers.Add(new InteractableManager_TV());
        Managers.Add(new InteractableManager_Table());

        // Kept out of Managers, so Objects_Total and Objects_Fixed never count dummy objects.
        DummyManager = new InteractableManager_Dummy();
    }
}
