using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2;

public class HeroToBattleBtn : MonoBehaviour {
	
	public GameObject Item;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Item must carry a HeroChooseItem, because its Info is read without a null check.
	/// </summary>
	void OnClick ()
    {
		HeroToFightMsg mHeroToFightMsg = new HeroToFightMsg("HeroToFightMsg");
		HeroChooseItem mHeroChooseItem = Item.GetComponent<HeroChooseItem>();
		mHeroToFightMsg.Info = mHeroChooseItem.Info;
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(mHeroToFightMsg);
    }
}
