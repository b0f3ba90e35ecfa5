/*
 * Fills one chest reward cell from a view.PBViewReward. SetData converts the reward type to
 * GlobalType, sets name, count, icon, frame, background and indicators, and keeps the reward for
 * clicks. Awake runs earlier and, when an XDataChestRewardItem is present, copies its widget
 * references in, adding ItemIcon, ItemFrame or ItemBackground components where they are missing.
 */
using UnityEngine;

public class ChestRewardItem : MonoBehaviour
{
	public UILabel NameLabel;
	public UILabel CountLabel;

	public ItemIcon ItemIcon;
	public ItemFrame RewardFrame;
	public ItemBackground RewardBackground;
	public UISprite IconDecoration;
	public GameObject SoulIndicatorObj;
	public GameObject EquipIndicatorObj;
	public GameObject ArtIndicatorObj;

	private view.PBViewReward reward;

	public void SetData(view.PBViewReward reward)
	{
		// SetData must run before OnItemClick, which reads this field.
		this.reward = reward;
		GlobalType type = (GlobalType)reward.type;

		// The name falls back to level 0 when the message has no level set, while the icon and
		// frame below take reward.level as given.
		NameLabel.text = type.GetName(reward.levelSpecified ? reward.level : 0);
		ItemIcon.SetIconType(type, reward.level);
		// A count of zero shows a blank label rather than "0".
		CountLabel.text = reward.count == 0 ? string.Empty : reward.count.ToString();
		RewardFrame.SetItemType(type);
		RewardFrame.SetItemLevel(reward.level);
		RewardBackground.SetItemType(type);
		if (SoulIndicatorObj != null)
			SoulIndicatorObj.SetActive(type.IsHeroSoul());
		if (EquipIndicatorObj != null)
			EquipIndicatorObj.SetActive(type.IsEquipFragment() || type.IsArtifactFragment() || type.IsGemFragment());
		if (ArtIndicatorObj != null)
			ArtIndicatorObj.SetActive(type.IsArtifactFragment()|| type.IsArtifact());

		var button = GetComponent<UIButton>();
		if (button != null)
		{
			// All four button states reuse the frame sprite, so hovering or pressing keeps the
			// look set by SetItemType and SetItemLevel; this has to come after those calls.
			button.normalSprite = button.hoverSprite = button.pressedSprite = button.disabledSprite = RewardFrame.SpriteName;
		}
		if (null != IconDecoration)
		{
			if (type.IsEquip())
			{
				// Only equipment has its config looked up, keyed by the raw reward type, so the
				// decoration can follow its quality.
				var equipConf = LittleEmpire2.App.Game.ConfigureMgr.GetEquipConf(reward.type);
				IconDecoration.spriteName = LittleEmpire2.GameLogic.UI.Utils.UIUtils.GetFrameDecorationForEquip(equipConf.quality, 0);
			}
			else
			{
				IconDecoration.spriteName = "null";
			}
		}
	}

	public void OnItemClick()
	{
        LittleEmpire2.GameLogic.UI.Utils.UIUtils.OnIconClickShowTips(this.reward.type, this.reward.level, false);
	}

	private void OnClick()
	{
		this.OnItemClick();
	}


	private void Awake()
	{
		#region xdata

		XDataChestRewardItem xData = GetComponent<XDataChestRewardItem>();
		if (xData != null)
		{
			this.enabled = xData.enabled;
			NameLabel = xData.NameLabel;
			CountLabel = xData.CountLabel;
			if (xData.ItemIcon != null)
			{
				this.ItemIcon = xData.ItemIcon.gameObject.GetComponent<ItemIcon>();
				if (this.ItemIcon == null)
				{
					this.ItemIcon = xData.ItemIcon.gameObject.AddComponent<ItemIcon>();
				}
			}
			if (xData.RewardFrame != null)
			{
				RewardFrame = xData.RewardFrame.gameObject.GetComponent<ItemFrame>();
				if (RewardFrame == null)
				{
					RewardFrame = xData.RewardFrame.gameObject.AddComponent<ItemFrame>();
				}
			}

			if (xData.RewardBackground != null)
			{
				RewardBackground = xData.RewardBackground.gameObject.GetComponent<ItemBackground>();
				if (RewardBackground == null)
				{
					RewardBackground = xData.RewardBackground.gameObject.AddComponent<ItemBackground>();
				}
			}
			IconDecoration = xData.IconDecoration;
			SoulIndicatorObj = xData.SoulIndicatorObj;
			EquipIndicatorObj = xData.EquipIndicatorObj;
			ArtIndicatorObj = xData.ArtIndicatorObj;
		}
		#endregion
	}
}
