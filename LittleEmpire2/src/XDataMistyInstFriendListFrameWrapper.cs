using UnityEngine;

/// <summary>
/// An infinite list object and an empty-state object for a misty instance friend list, bound to
/// CodeUpdateManager by class name in Awake.
/// </summary>
public class XDataMistyInstFriendListFrameWrapper : MonoBehaviour {

    public GameObject InfiniteList;

    public GameObject NoFriend;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

	// Use this for initialization
	private void Start ()
    {
	
	}
}
