/*
 * Holds a list of NGUI EventDelegate callbacks and binds its GameObject to CodeUpdateManager in
 * Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class XDataClickNotify : MonoBehaviour
{
    /// <summary>
    /// The field initializer creates an empty list, so the list starts out empty rather than null
    /// before the editor or any code adds entries.
    /// </summary>
    public List<EventDelegate> onClick = new List<EventDelegate>();
	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
