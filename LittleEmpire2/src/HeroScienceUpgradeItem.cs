/*
 * Holds one science-upgrade entry and, when clicked, sends a ScienceUpgradeItemInfoMsg carrying it
 * through the GUI message manager. Awake takes the label and texture references from an
 * XDataHeroScienceUpgradeItem when present.
 */
using UnityEngine;
using view;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Operation;

public class HeroScienceUpgradeItem : MonoBehaviour {
	
	public ScienceUpgradeInfo Info;
	public GameObject NameLabel;
	public GameObject textureUI;
	public GameObject LevelLabel;
	public GameObject DescLabel;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// The only method here that sets Info; OnClick sends whatever Info holds, null included.
	/// </summary>
	private void InitScienceUpgradeItem(ScienceUpgradeInfo In)
    {
		Info = In;
	}

    void OnClick ()
    {
		ScienceUpgradeItemInfoMsg mItemInfo = new ScienceUpgradeItemInfoMsg("ScienceUpgradeItemInfoMsg");
		mItemInfo.Info = Info;
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(mItemInfo);
    }
	void Awake()
	{
		XDataHeroScienceUpgradeItem mXData = GetComponent<XDataHeroScienceUpgradeItem>();
		if(mXData != null)
		{
			this.enabled = mXData.enabled;
			this.NameLabel = mXData.NameLabel;
			this.textureUI = mXData.textureUI;
			this.LevelLabel = mXData.LevelLabel;
			this.DescLabel = mXData.DescLabel;
		}
	}
}
