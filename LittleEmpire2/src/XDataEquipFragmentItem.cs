/*
 * Holds the sprites, labels and objects of one equipment fragment entry: icon layers, a bar,
 * number, description, name and level labels, star objects and two click objects. It also holds a
 * view.PBViewGemFragment field. Awake registers it with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataEquipFragmentItem : MonoBehaviour 
{
    public UISprite SpriteIcon;
    public UISprite SpriteIconFrame;
    public UISprite SpriteIconFrameBg;
    public UISprite SpriteBar;
    public UILabel LabelNumber;
    public UILabel LabelDescription;
    public UILabel LabelName;
    public UILabel level;
    public GameObject Star;
    public GameObject StarParent;
    public GameObject GOClickBar;
    public GameObject GOClickPlus;

    public view.PBViewGemFragment PbGemFragment;
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
	void Start () 
    {
	
	}
}
