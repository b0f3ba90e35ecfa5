/*
 * Holds an array of item objects. Awake registers its game object with the CodeUpdateManager
 * singleton.
 */
using UnityEngine;

public class XDataRuneChooseItemContainer : MonoBehaviour 
{
    public GameObject[] Items;
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
	void Start () 
    {
	
	}
}
