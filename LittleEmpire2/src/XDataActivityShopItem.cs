/*
 * Holds the click icon, labels, sprites and objects of one activity shop entry, including its
 * cost, its count and two remaining-buy-times labels. Awake registers it with the
 * CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataActivityShopItem : MonoBehaviour 
{
	public GameObject ClickIcon;
	public UILabel Desc;
	public UILabel LeftBuyTimes ;
	public UILabel GlobeLeftBuyTimes;
	public GameObject GlobeLeftBuyTimesObj;
	public UILabel labelItemCost;
	public GameObject nameLabel;
	public GameObject textureUI;
	public UISprite BackIcon;
	public UISprite FrmIcon;
	public UILabel LabelItemCount;
	// Use this for initialization
	void Awake () 
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
	void Start () 
	{
	
	}
}
