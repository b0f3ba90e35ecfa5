/*
 * Holds an editor-filled array of item objects and binds its GameObject to CodeUpdateManager in
 * Awake.
 */
using UnityEngine;

public class XDataBagListItemContainer : MonoBehaviour
{
    public GameObject[] Items;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
}
