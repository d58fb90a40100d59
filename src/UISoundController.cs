using UnityEngine;

public static class UISoundController
{
    /// <summary>
    /// A null clip plays nothing, so a button or dialog without a sound stays silent.
    /// </summary>
    public static void Play_SFX(AudioClip clip)
    {
        if (clip != null)
            AudioSource.PlayClipAtPoint(clip, Vector3.zero);
    }
}
