/*
 * Holds a rune entry: an array of XDataLotteryItem heroes with a separate array of mask objects, a
 * name label, the icon, texture and mask sprites, attribute icon and description arrays, and rune
 * and star objects. Awake registers it with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataRuneItem : MonoBehaviour 
{
    public XDataLotteryItem[] HeroList;
    public GameObject[] HeroUnActiceMask;
    public UILabel RuneName;
    public UISprite RuneIcon;
    public UISprite RuneIconBack;
    public UISprite RuneTexture;
    public UISprite RuneAcitveMask;
    public UISprite[] AttIcons;
    public UILabel[] AttDesc;
    public GameObject GoRune;
    public GameObject starParent;
    public GameObject star;
	
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
