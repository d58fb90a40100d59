// Stand-ins for the UFPS first-person package: the player (vp_FPPlayerEventHandler), the player's input switch
// (vp_FPInput; while it is disabled the player does not move) and the base of what the player can use
// (vp_Interactable).
using UnityEngine;

public class vp_Interactable : MonoBehaviour
{
    protected void Start() { }

    public virtual bool TryInteract(vp_FPPlayerEventHandler player)
    {
        return false;
    }
}

public class vp_FPPlayerEventHandler : MonoBehaviour { }

public class vp_FPInput : MonoBehaviour { }
