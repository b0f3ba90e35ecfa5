/*
 * A grid and a friend item template for a find-friend frame; Awake binds the game object to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataFindFriendFrameWrapper : MonoBehaviour
{
    public GameObject Grid;

    public GameObject FriendItemObj;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
