using UnityEngine;

/// <summary>
/// Keeps an effect on a bone without being its child: each frame it goes to the bone's point at
/// the offset, taken in the bone's space or in the world's.
/// </summary>
public class FollowParent : MonoBehaviour
{
    private Transform parent;
    private Vector3 offset;
    private Space space;

    public static void Active(GameObject go, Transform parent, Vector3 offset, Space space)
    {
        FollowParent follow = go.GetComponent<FollowParent>();
        if (follow == null)
        {
            follow = go.AddComponent<FollowParent>();
        }
        follow.parent = parent;
        follow.offset = offset;
        follow.space = space;
        follow.LateUpdate();
    }

    void LateUpdate()
    {
        if (parent == null) return;
        transform.position = space == Space.World ? parent.position + offset : parent.TransformPoint(offset);
    }
}
