/*
 * Carries four UIAtlas references alongside the icon, background, number and marker objects for
 * one result entry, plus a DontShowNumWithName flag set in the editor. Awake hands the runtime
 * class name and this GameObject to CodeUpdateManager's bind; no code here reads or sets the
 * fields.
 */
using UnityEngine;

public class XDataBattleResultItem : MonoBehaviour
{
    public UIAtlas HeadAtlas;
    public UIAtlas RalrorexAtlas;
    public UIAtlas IconAtlas;
    public UIAtlas ArtifactAtlas;
    public UILabel NumberLabel;
    public UISprite Icon;
    public UISprite IconBackGoundTex;
    public UISprite IconBackGound;
    public GameObject SoulIcon;
    public GameObject EquipIcon;
    public GameObject ArtfactOutLine;
    public GameObject Star;
    public GameObject StarParent;
    public bool DontShowNumWithName;
    public GameObject UsableIndicator;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
