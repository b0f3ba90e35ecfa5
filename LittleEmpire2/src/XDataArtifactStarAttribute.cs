/*
 * Holds a star level label, the title and content objects for the basic and special attribute
 * sections, and an AdjustHeight flag whose value comes from the editor. Awake binds the GameObject
 * to CodeUpdateManager.
 */
using UnityEngine;

public class XDataArtifactStarAttribute : MonoBehaviour
{
    public UILabel StarLevel;
    public GameObject AttrGrid;
    public GameObject AttriTitle;
    public GameObject BasicAttri;
    public GameObject SpecialTitle;
    public GameObject SpecialAttri;
    public GameObject SpecialSkill;
    public bool AdjustHeight;
	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
