/*
 * Grid, friend item template and a SelNum label for sending friends to war; Awake binds to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataFriendToWarFrameWrapper : MonoBehaviour
{
    public GameObject Grid;

    public GameObject FriendItemObj;

    public UILabel SelNum;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
