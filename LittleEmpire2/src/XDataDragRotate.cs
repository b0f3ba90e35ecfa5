/*
 * Holds a notifyObject reference set in the editor and binds its GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataDragRotate : MonoBehaviour
{
    public GameObject notifyObject;
    // Use this for initialization
    void Awake()
    {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    void Start()
    {
    
	}
	
}
