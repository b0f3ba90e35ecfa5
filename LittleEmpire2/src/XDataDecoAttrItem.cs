/*
 * Holds attribute name and value labels and binds its GameObject to CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataDecoAttrItem : MonoBehaviour
{
    public UILabel AttrNameLabel;
    public UILabel AttrValueLabel;
	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
