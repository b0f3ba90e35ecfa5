/*
 * Wraps an XDataLotteryItem together with two use buttons, a button text, a bar sprite, a fragment
 * count label and two marker objects. Awake registers the game object with the CodeUpdateManager
 * singleton.
 */
using UnityEngine;

public class XDataBagItem : MonoBehaviour 
{
    public XDataLotteryItem lotteryItem;
    public GameObject UseButton;
    public GameObject ItemUseButton;
    public UILabel ButtonText;
    public UISprite SpriteBar;
    public UILabel FragmentNumber;
    public GameObject AleadyWear;
    public GameObject BorderAnimeObj;
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
