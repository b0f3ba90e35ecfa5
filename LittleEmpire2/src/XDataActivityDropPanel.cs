/*
 * Holds a scroll view, a table and a drop item prefab. Awake registers its game object with the
 * CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataActivityDropPanel : MonoBehaviour
{
    public UIScrollView ScrollViewCtl;
    public UITable TableCtl;
	public GameObject GoPrefabDropItem;
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
