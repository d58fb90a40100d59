using UnityEngine;
using System.Collections.Generic;

public class SafeZoneController : MonoBehaviour
{
    public static SafeZoneController Instance { get; private set; }

    private List<SafeZone> _safeZones = new List<SafeZone>();

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// The zone stays hidden until the earthquake starts; entering it is passed on to GameController.
    /// </summary>
    public void Register(SafeZone safeZone)
    {
        _safeZones.Add(safeZone);
        safeZone.PlayerIsEntered += GameController.Instance.PlayerEnteredSafeZone;
        safeZone.HideZone();
    }

    /// <summary>
    /// Each zone shows only where its dependencies are fixed. Zones of a closed room stay unseen with it.
    /// </summary>
    public void ShowZones()
    {
        foreach (var safeZone in _safeZones)
            safeZone.ShowZone();
    }

    public void HideZones()
    {
        foreach (var safeZone in _safeZones)
            safeZone.HideZone();
    }
}
