using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;

/// <summary>
/// The gem inlay confirmation: shows the gem that GemInlayConfirmFrame names; its inlay button puts one of the
/// user's gems of that kind into the slot of the equipment on the equip screen.
/// </summary>
public class GemInlayConfirmFrameWrapper : MonoBehaviour
{
	public UISprite Icon;
	public UISprite BackTex;
	public UISprite BackGround;
	public UISprite AttIcon;
	public UILabel NumLabel;
	public UILabel Name;
	public UILabel Att;
	public UILabel LevelNeedDesc;
	public GameObject InlayButton;
	public GameObject BackButton;

	private void InitUI()
	{
		// Opened by the gem inlay screen's button of a slot: that slot's gem, as the equip screen gives it.
		if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.GemInlayFrame))
		{
			GemInlayConfirmFrame.Slot = GemInlayFrame.SlotIndex;
			GemInlayConfirmFrame.GemGid = EquipInformationFrameWapper.GetSlotGem(GemInlayFrame.viewEquip, GemInlayFrame.SlotIndex, out GemInlayConfirmFrame.InlayState);
		}
		config.PBGemConf conf = App.Game.ConfigureMgr.GetGemConf(GemInlayConfirmFrame.GemGid);
		view.PBViewGem gem = App.Game.DataSysMgr.DataSysUser.ViewUser.gem.Find(e => e.gid == GemInlayConfirmFrame.GemGid);
		Icon.spriteName = conf.icon;
		Name.text = MultilanguageMgr.GetMutiText(conf.nameId);
		NumLabel.text = (gem != null ? gem.count : 0).ToString();
		// Only a gem the equipment's level allows can go in.
		LevelNeedDesc.gameObject.SetActive(GemInlayConfirmFrame.InlayState == XDataGemInlayItem.EGemSoltCurState.eLevelNotEnough);
		InlayButton.SetActive(GemInlayConfirmFrame.InlayState == XDataGemInlayItem.EGemSoltCurState.eCanInlay);
		UIEventListener.Get(InlayButton).onClick = go => OnInlay();
		UIEventListener.Get(BackButton).onClick = go => CloseUI();
	}

	private void OnInlay()
	{
		view.PBViewGem gem = App.Game.DataSysMgr.DataSysUser.ViewUser.gem.Find(e => e.gid == GemInlayConfirmFrame.GemGid);
		if (gem != null)
		{
			HttpItemSender.SendGemInlayRequset(EquipInformationFrame.viewEquip.id, gem.id, GemInlayConfirmFrame.Slot);
		}
		CloseUI();
	}

	private void CloseUI()
	{
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.GemInlayConfirmFrame);
	}

	void Awake()
	{
		XDataGemInlayConfirmFrameWrapper data = GetComponent<XDataGemInlayConfirmFrameWrapper>();
		if (data != null)
		{
			enabled = data.enabled;
			Icon = data.Icon;
			BackTex = data.BackTex;
			BackGround = data.BackGround;
			AttIcon = data.AttIcon;
			NumLabel = data.NumLabel;
			Name = data.Name;
			Att = data.Att;
			LevelNeedDesc = data.LevelNeedDesc;
			InlayButton = data.InlayButton;
			BackButton = data.BackButton;
		}
	}
}
