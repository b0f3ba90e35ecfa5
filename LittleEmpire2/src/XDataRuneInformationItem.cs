/*
 * Holds attribute and hero description labels, the rune icon layers and star objects. Awake
 * registers its game object with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataRuneInformationItem : MonoBehaviour 
{
    public UILabel RuneAttDesc;
    public UILabel RuneHeroDesc;
    public UISprite RuneIcon;
    public UISprite RuneIconBack;
    public UISprite RuneIconBackTex;
    public GameObject starParent;
    public GameObject star;
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
	void Start () 
    {
	
	}
}
