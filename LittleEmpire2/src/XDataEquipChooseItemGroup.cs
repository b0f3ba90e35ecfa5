/*
 * Holds an array of XDataEquipChooseItem components. Awake registers its game object with the
 * CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataEquipChooseItemGroup : MonoBehaviour 
{
    public XDataEquipChooseItem[] Items;
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
