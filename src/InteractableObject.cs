/*
 * Base class for clickable scene objects that can be fixed. Awake enables a BoxCollider when it
 * coexists with a MeshCollider. Start records the local pose and starts a coroutine that waits one
 * frame, then waits until InteractableController has managers, then retries the subclass's
 * RegisterToManager every 0.05 s until it succeeds. Once registered, a click hands the object to
 * its manager. DoAction marks the object fixed, and Reset restores the recorded pose and clears
 * the flag; subclasses add their own physics changes to both.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Collider))]
public abstract class InteractableObject : MonoBehaviour
{
    public Texture2D Image;
    public AudioClip AudioClip;

    public InteractableManager InteractableManager { get; set; }
    public bool IsDummy;
    public bool IsFixed { get; private set; }
    /// <summary>
    /// Captured in Start, so Reset returns the object to its pose at Start, not at Awake.
    /// </summary>
    public Vector3 StartPosition { get; private set; }
    public Quaternion StartRotation { get; private set; }

    public bool IsCloseEnough { get; set; }

    void Start()
    {
        StartPosition = transform.localPosition;
        StartRotation = transform.localRotation;

        StartCoroutine(RegisterCoroutine());
    }

    void Awake()
    {
        DecideColliderOfObject();
    }

    /// <summary>
    /// Enables the box collider only when both colliders exist; the mesh collider's state is left
    /// unchanged.
    /// </summary>
    void DecideColliderOfObject()
    {
        if (GetComponent<MeshCollider>() != null && GetComponent<BoxCollider>() != null)
        {
            GetComponent<BoxCollider>().enabled = true;
        }
    }

    void OnMouseUpAsButton()
    {
        // This is set to true just before the check, so the check passes whenever a manager is
        // assigned.
        IsCloseEnough = true;

        // Clicks that arrive before registration are ignored, because InteractableManager is still
        // null.
        if (InteractableManager != null && IsCloseEnough)
        {
            InteractableManager.OnClickGameobject(this);
        }
    }

    public virtual void DoAction()
    {
        IsFixed = true;
    }

    /// <summary>
    /// Sets the object to its initial state
    /// </summary>
    /// <param name="forComparison">
    /// Sets this object for comparison operation. 
    /// Does not need some properties to change.
    /// Sets them back at the end of the iteration.
    /// </param>
    public virtual void Reset(bool forComparison = false)
    {
        // The base ignores forComparison: it always restores the pose and clears IsFixed. Only
        // subclasses use the flag.
        transform.localPosition = StartPosition;
        transform.localRotation = StartRotation;
        IsFixed = false;
    }

    private IEnumerator RegisterCoroutine()
    {
        yield return null;

        // If any of these is null after the first frame, the coroutine ends and the object never
        // registers.
        if (GameController.Instance != null &&
            GameController.Instance.InteractableController != null &&
            GameController.Instance.InteractableController.Managers != null)
        {
            // Wait Until managers are load
            while (GameController.Instance.InteractableController.Managers.Count == 0)
            {
                yield return null;
            }

            // Try Registering until Success
            while (!RegisterToManager())
            {
                // Retries indefinitely for as long as RegisterToManager keeps returning false.
                yield return new WaitForSeconds(0.05f);
            }
        }
    }

    public bool ShouldBeFixed()
    {
        // Returns false for dummies and for objects already fixed. For example, a fixed non-dummy
        // gives false and an unfixed non-dummy gives true.
        return !IsDummy && !IsFixed;
    }

    public abstract bool RegisterToManager();
}
