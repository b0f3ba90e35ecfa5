/*
 * Shows one item's name, taken from the item config through its nameId, and each frame copies that
 * item's remaining time from user data system 14 into TimeLabel. Awake can first replace the id
 * and label references with those on an XDataCastleItem.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;
using config;
using LittleEmpire2.UnityEx;

public class CastleItem : MonoBehaviour
{
    public int ItemId;
    public GameObject NameLabel;
    public GameObject TimeLabel;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        UILabel lab = TimeLabel.GetComponent<UILabel>();
        DataSysUser BaseDataSys = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        view.PBViewItem Item = BaseDataSys.GetItem(ItemId);
        // While the item is missing, the label keeps whatever text it last showed.
        if (Item == null)
            return;

        // leftTime is shown as its raw number, not formatted by SecToStr.
        lab.text = Item.leftTime.ToString();
    }

    private void InitCastleItem(int Id) 
    {
        ItemId = Id;

        UILabel lab = NameLabel.GetComponent<UILabel>();
        // Cfg is used without a null check, so ItemId must exist in the item config.
        PBItemConf Cfg = App.Game.ConfigureMgr.GetItemConf(ItemId);
        lab.text = MultilanguageMgr.GetMutiText(Cfg.nameId);
    }
	void Awake()
	{
		XDataCastleItem xDataCastleItem = GetComponent<XDataCastleItem>();
		if (xDataCastleItem != null)
		{
			enabled = xDataCastleItem.enabled;
			ItemId = xDataCastleItem.ItemId;
			NameLabel = xDataCastleItem.NameLabel;
			TimeLabel = xDataCastleItem.TimeLabel;
		}
	}
}
