/*
 * On wake, enables the BoxCollider when the object carries both a MeshCollider and a BoxCollider;
 * otherwise nothing changes.
 */
using UnityEngine;

public class ScaredPoseController : MonoBehaviour
{
    void Awake()
    {
        DecideColliderOfObject();
    }

    void DecideColliderOfObject()
    {
        if (GetComponent<MeshCollider>() != null && GetComponent<BoxCollider>() != null)
        {
            GetComponent<BoxCollider>().enabled = true;
        }
    }
}
