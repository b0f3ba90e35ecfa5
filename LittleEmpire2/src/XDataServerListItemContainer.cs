/*
 * Holds a text object, two labels, a background sprite and an array of item objects. Awake
 * registers its game object with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataServerListItemContainer : MonoBehaviour 
{
    public GameObject GoText;
    public UILabel Text1;
    public UILabel Text2;
    public UISprite Background;
    public GameObject[] Items;
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
