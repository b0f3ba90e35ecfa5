/*
 * Holds an icon, two background sprites, a number label and a guide object. Awake registers its
 * game object with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataGemSynItem: MonoBehaviour
{
    public UISprite Icon;
    public UISprite BackTex;
    public UISprite BackGround;
    public UILabel Num;
    public GameObject GuideObject;
	// Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
	void Start () 
    {
	
	}
}
