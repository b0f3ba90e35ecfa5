/*
 * Holds a grid and a friend item template for a request list, and registers with CodeUpdateManager
 * on Awake.
 */
using UnityEngine;

public class XDataRequestListFrameWrapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject FriendItemObj;
    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
	void Start ()
    {
	
	}
}
