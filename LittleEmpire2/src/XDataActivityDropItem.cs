/*
 * Holds a title label and a content label. Awake registers its game object with the
 * CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataActivityDropItem : MonoBehaviour 
{
	public UILabel LabTitle;
	public UILabel LabContent;
	// Use this for initialization
	void Awake () 
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
