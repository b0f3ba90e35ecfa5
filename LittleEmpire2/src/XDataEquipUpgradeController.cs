/*
 * Holds the icon, background and decoration sprites, name and max level labels, and star objects
 * for one equip. It also holds before and after level labels, a gold label, and label arrays for
 * attribute names and before and after values. Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataEquipUpgradeController : MonoBehaviour
{
    public UISprite Icon;
    public UISprite IconBackGound;
    public UISprite IconBackGoundTex;
    public UISprite IconDecoration;
    public UILabel EquipName;
    public UILabel MaxLevel;
    public GameObject Star;
    public GameObject StarParent;

    public GameObject[] Atts;
    public UILabel BeforeLevel;
    public UILabel AfterLevel;
    public UILabel Gold;

    public UILabel[] AttNames;
    public UILabel[] AttBefore;
    public UILabel[] AttAfter;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
