/*
 * Holds one query object. Awake registers its game object with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataAllianceBattleMatchSlot : MonoBehaviour 
{
    public GameObject QueryObj;
    // Use this for initialization
	void Awake () 
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
