using UnityEngine;

public class SoundController : MonoBehaviour
{
    public static SoundController Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Plays the AudioClip of the interactable object on that collider, where it has one.
    /// </summary>
    public void PlaySound(Collider collider)
    {
        var interactableObject = collider.GetComponent<InteractableObject>();

        if (interactableObject != null && interactableObject.AudioClip != null)
            AudioSource.PlayClipAtPoint(interactableObject.AudioClip, collider.transform.position);
    }
}
