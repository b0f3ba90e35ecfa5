/*
 * Holds one rune choice entry: a name label, attribute icon and description arrays, the icon
 * layers, lock and open sprites, a selected hint and star objects. Awake registers it with the
 * CodeUpdateManager singleton.
 */
using UnityEngine;
public class XDataRuneChooseItem : MonoBehaviour 
{
    public UILabel RuneName;
    public UISprite[] AttIcons;
    public UILabel[] RuneAttDesc;
    public UISprite RuneIcon;
    public UISprite RuneIconBack;
    public UISprite RuneIconBackTex;
    public UISprite SpRuneLock;
    public UISprite SpRuneOpen;
    public GameObject SelectedHint;
    public GameObject starParent;
    public GameObject star;
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
