/*
 * Runs every EventDelegate in onClick when the object is clicked. Awake may assign the list held
 * by an attached XDataClickNotify, after which both components share that same list.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClickNotify : MonoBehaviour {

	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick(){
		EventDelegate.Execute(onClick);
	}
	void Awake()
    {
         XDataClickNotify XData = GetComponent<XDataClickNotify>();

        if(XData != null)
        {
            enabled = XData.enabled;
            onClick = XData.onClick;
        }
    }
}
