/*
 * Fills a task-complete panel for the task list's current category. SetTaskCompleteDesc looks up
 * the task config by id, writes the localized task name into the Desc label, hides every reward
 * widget, then walks the converted reward list and reveals one slot per reward in order. The first
 * two rewards are drawn through SetIconType onto plain sprites, and rewards three to seven go
 * through the ItemFrames entries. Widget references come from the Inspector or, in Awake, from a
 * sibling XDataTaskCompleteFrameWrapper on the same GameObject. The private Get helpers each scan
 * the main-task rewards for one resource type.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.Conf.Extension;


public class TaskCompleteFrameWrapper : MonoBehaviour
{

	/// <summary>
	/// Must carry a UILabel: SetTaskCompleteDesc fetches it with GetComponent and writes the task
	/// name there.
	/// </summary>
	public GameObject Desc;
	/// <summary>
	/// Slots 1 and 2 have only an icon and a count label, and are shown only for a reward whose
	/// count is nonzero.
	/// </summary>
	public UISprite RewardIcon1;
	public UILabel Reward1;
	public UISprite RewardIcon2;
	public UILabel Reward2;
	public UISprite RewardIcon3;
	public UILabel Reward3;
	/// <summary>
	/// Slots 3 to 7 also have a background and a soul icon; SetTaskCompleteDesc toggles each
	/// background with its slot but leaves IconSoul4 to IconSoul7 as they are, while IconSoul3 is
	/// hidden whenever slot 1 or 2 is drawn.
	/// </summary>
	public UISprite Back3;
	public UISprite IconSoul3;
	public UISprite RewardIcon4;
	public UILabel Reward4;
	public UISprite Back4;
	public UISprite IconSoul4;
	public UISprite RewardIcon5;
	public UILabel Reward5;
	public UISprite Back5;
	public UISprite IconSoul5;
	public UISprite RewardIcon6;
	public UILabel Reward6;
	public UISprite Back6;
	public UISprite IconSoul6;
	public UISprite RewardIcon7;
	public UILabel Reward7;
	public UISprite Back7;
	public UISprite IconSoul7;
	/// <summary>
	/// Index k serves reward slot k + 3, so slots 3 to 7 use ItemFrames[0] to ItemFrames[4].
	/// </summary>
	public LotteryItem[] ItemFrames;
	public ItemBackground[] ItemBackgrounds;

	
	private void Awake()
	{
		// With no XData component present, the Inspector-assigned fields and the enabled state are
		// left as they are.
		XDataTaskCompleteFrameWrapper component = base.GetComponent<XDataTaskCompleteFrameWrapper>();
		if (component != null)
		{
			this.enabled = component.enabled;
			this.Desc = component.Desc;
			this.RewardIcon1 = component.RewardIcon1;
			this.Reward1 = component.Reward1;
			this.RewardIcon2 = component.RewardIcon2;
			this.Reward2 = component.Reward2;
			this.RewardIcon3 = component.RewardIcon3;
			this.Reward3 = component.Reward3;
			this.Back3 = component.Back3;
			this.IconSoul3 = component.IconSoul3;
			this.RewardIcon4 = component.RewardIcon4;
			this.Reward4 = component.Reward4;
			this.Back4 = component.Back4;
			this.IconSoul4 = component.IconSoul4;
			this.RewardIcon5 = component.RewardIcon5;
			this.Reward5 = component.Reward5;
			this.Back5 = component.Back5;
			this.IconSoul5 = component.IconSoul5;
			this.RewardIcon6 = component.RewardIcon6;
			this.Reward6 = component.Reward6;
			this.Back6 = component.Back6;
			this.IconSoul6 = component.IconSoul6;
			this.RewardIcon7 = component.RewardIcon7;
			this.Reward7 = component.Reward7;
			this.Back7 = component.Back7;
			this.IconSoul7 = component.IconSoul7;
			// The new array has the same length as the source, and a null source entry leaves a
			// null at the same index, so indices keep lining up with reward slots; the source
			// array itself must be non-null or reading Length throws.
			this.ItemFrames = new LotteryItem[component.ItemFrames.Length];
			for (int i = 0; i < component.ItemFrames.Length; i++)
			{
				if (component.ItemFrames[i] != null)
				{
					// Reuses a LotteryItem already on that GameObject and adds one only when none
					// exists, so this step never gives a GameObject a second LotteryItem.
					this.ItemFrames[i] = component.ItemFrames[i].gameObject.GetComponent<LotteryItem>();
					if (this.ItemFrames[i] == null)
					{
						this.ItemFrames[i] = component.ItemFrames[i].gameObject.AddComponent<LotteryItem>();
					}
				}
			}
			// Backgrounds follow the same rule: same length, nulls kept in place, an existing
			// ItemBackground reused before one is added.
			this.ItemBackgrounds = new ItemBackground[component.ItemBackgrounds.Length];
			for (int j = 0; j < component.ItemBackgrounds.Length; j++)
			{
				if (component.ItemBackgrounds[j] != null)
				{
					this.ItemBackgrounds[j] = component.ItemBackgrounds[j].gameObject.GetComponent<ItemBackground>();
					if (this.ItemBackgrounds[j] == null)
					{
						this.ItemBackgrounds[j] = component.ItemBackgrounds[j].gameObject.AddComponent<ItemBackground>();
					}
				}
			}
		}
	}

	/// <summary>
	/// Category 1 reads GetTaskConf and category 2 reads GetDailyTaskConf; any other Category value
	/// leaves the panel untouched. The config returned for TaskId has its nameId and rewards read
	/// with no null check.
	/// </summary>
	private void SetTaskCompleteDesc(int TaskId)
	{
		if (LittleEmpire2.GameLogic.UI.TaskListFrame.Instance.Category == 1)
		{
			config.PBTaskConf taskConf = LittleEmpire2.App.Game.ConfigureMgr.GetTaskConf(TaskId);
			UILabel descLabel = this.Desc.GetComponent<UILabel>();
			descLabel.text = LittleEmpire2.MultilanguageMgr.GetMutiText(taskConf.nameId);
			// Every slot is hidden first, so rewards from an earlier call never stay visible; for
			// example, a task with three rewards ends with slots 4 to 7 hidden.
			this.RewardIcon1.gameObject.SetActive(false);
			this.Reward1.gameObject.SetActive(false);
			this.RewardIcon2.gameObject.SetActive(false);
			this.Reward2.gameObject.SetActive(false);
			this.Back3.gameObject.SetActive(false);
			this.RewardIcon3.gameObject.SetActive(false);
			this.Reward3.gameObject.SetActive(false);
			this.Back4.gameObject.SetActive(false);
			this.RewardIcon4.gameObject.SetActive(false);
			this.Reward4.gameObject.SetActive(false);
			this.Back5.gameObject.SetActive(false);
			this.RewardIcon5.gameObject.SetActive(false);
			this.Reward5.gameObject.SetActive(false);
			this.Back6.gameObject.SetActive(false);
			this.RewardIcon6.gameObject.SetActive(false);
			this.Reward6.gameObject.SetActive(false);
			this.Back7.gameObject.SetActive(false);
			this.RewardIcon7.gameObject.SetActive(false);
			this.Reward7.gameObject.SetActive(false);
			// rewardSlot is the 1-based slot for the current reward: the first two rewards take sprite
			// slots 1 and 2, rewards 3 to 7 take ItemFrames[0..4], and any reward past the seventh
			// is skipped.
			int rewardSlot = 1;
			List<view.PBViewReward> rewards = LittleEmpire2.App.Game.ConfigureMgr.ConvertToViewReward(taskConf.rewards);
			using (List<view.PBViewReward>.Enumerator enumerator = rewards.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					view.PBViewReward reward = enumerator.Current;
					// Slots 1 and 2 skip a zero-count reward, but rewardSlot still advances. With
					// rewards gold 100, xp 0 and an item, slot 1 shows 100, slot 2 stays hidden
					// and the item still lands in slot 3.
					if (rewardSlot == 1 && reward.count != 0)
					{
						this.RewardIcon1.gameObject.SetActive(true);
						this.Reward1.gameObject.SetActive(true);
						// The ref argument lets SetIconType rebind this field when it is null.
						// IconSoul3 is passed as the soul icon, so drawing slot 1 or 2 deactivates
						// IconSoul3.
						this.SetIconType(ref this.RewardIcon1, ref this.IconSoul3, (GlobalType)reward.type, reward.level);
						this.Reward1.text = reward.count.ToString();
					}
					if (rewardSlot == 2 && reward.count != 0)
					{
						this.RewardIcon2.gameObject.SetActive(true);
						this.Reward2.gameObject.SetActive(true);
						this.SetIconType(ref this.RewardIcon2, ref this.IconSoul3, (GlobalType)reward.type, reward.level);
						this.Reward2.text = reward.count.ToString();
					}
					// The slot index is rewardSlot - 3, so the third reward goes to ItemFrames[0] and the
					// seventh to ItemFrames[4]; ItemFrames needs at least five non-null entries
					// for a seven-reward task.
					if (rewardSlot == 3)
					{
						// Slots 3 to 7 are shown whatever the count, including 0. The reward
						// sprite is only activated here; the picture comes from RefreshItemByGid
						// on the matching ItemFrames entry, which receives the reward type but not
						// its level.
						this.RewardIcon3.gameObject.SetActive(true);
						this.Reward3.gameObject.SetActive(true);
						this.Back3.gameObject.SetActive(true);
						this.ItemFrames[0].RefreshItemByGid(reward.type, 0, 0, -1);
						this.Reward3.text = reward.count.ToString();
					}
					else if (rewardSlot == 4)
					{
						this.RewardIcon4.gameObject.SetActive(true);
						this.Reward4.gameObject.SetActive(true);
						this.Back4.gameObject.SetActive(true);
						this.ItemFrames[1].RefreshItemByGid(reward.type, 0, 0, -1);
						this.Reward4.text = reward.count.ToString();
					}
					else if (rewardSlot == 5)
					{
						this.RewardIcon5.gameObject.SetActive(true);
						this.Reward5.gameObject.SetActive(true);
						this.Back5.gameObject.SetActive(true);
						this.ItemFrames[2].RefreshItemByGid(reward.type, 0, 0, -1);
						this.Reward5.text = reward.count.ToString();
					}
					else if (rewardSlot == 6)
					{
						this.RewardIcon6.gameObject.SetActive(true);
						this.Reward6.gameObject.SetActive(true);
						this.Back6.gameObject.SetActive(true);
						this.ItemFrames[3].RefreshItemByGid(reward.type, 0, 0, -1);
						this.Reward6.text = reward.count.ToString();
					}
					else if (rewardSlot == 7)
					{
						this.RewardIcon7.gameObject.SetActive(true);
						this.Reward7.gameObject.SetActive(true);
						this.Back7.gameObject.SetActive(true);
						this.ItemFrames[4].RefreshItemByGid(reward.type, 0, 0, -1);
						this.Reward7.text = reward.count.ToString();
					}
					// Advances for every reward, including zero-count ones skipped by slots 1 and
					// 2 and those past the seventh, which match no branch.
					rewardSlot++;
				}
			}
		}
		// This branch repeats the category 1 branch step for step and differs only in the config
		// lookup, so any change to slot handling has to be made in both.
		if (LittleEmpire2.GameLogic.UI.TaskListFrame.Instance.Category == 2)
		{
			config.PBDailyTaskConf dailyTaskConf = LittleEmpire2.App.Game.ConfigureMgr.GetDailyTaskConf(TaskId);
			UILabel descLabel = this.Desc.GetComponent<UILabel>();
			descLabel.text = LittleEmpire2.MultilanguageMgr.GetMutiText(dailyTaskConf.nameId);
			this.RewardIcon1.gameObject.SetActive(false);
			this.Reward1.gameObject.SetActive(false);
			this.RewardIcon2.gameObject.SetActive(false);
			this.Reward2.gameObject.SetActive(false);
			this.Back3.gameObject.SetActive(false);
			this.RewardIcon3.gameObject.SetActive(false);
			this.Reward3.gameObject.SetActive(false);
			this.Back4.gameObject.SetActive(false);
			this.RewardIcon4.gameObject.SetActive(false);
			this.Reward4.gameObject.SetActive(false);
			this.Back5.gameObject.SetActive(false);
			this.RewardIcon5.gameObject.SetActive(false);
			this.Reward5.gameObject.SetActive(false);
			this.Back6.gameObject.SetActive(false);
			this.RewardIcon6.gameObject.SetActive(false);
			this.Reward6.gameObject.SetActive(false);
			this.Back7.gameObject.SetActive(false);
			this.RewardIcon7.gameObject.SetActive(false);
			this.Reward7.gameObject.SetActive(false);
			// Same slot mapping as the main-task branch: rewardSlot 1 and 2 go to sprites, 3 to 7 go to
			// ItemFrames[0..4].
			int rewardSlot = 1;
			List<view.PBViewReward> rewards = LittleEmpire2.App.Game.ConfigureMgr.ConvertToViewReward(dailyTaskConf.rewards);
			using (List<view.PBViewReward>.Enumerator enumerator = rewards.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					view.PBViewReward reward = enumerator.Current;
					if (rewardSlot == 1 && reward.count != 0)
					{
						this.RewardIcon1.gameObject.SetActive(true);
						this.Reward1.gameObject.SetActive(true);
						this.SetIconType(ref this.RewardIcon1, ref this.IconSoul3, (GlobalType)reward.type, reward.level);
						this.Reward1.text = reward.count.ToString();
					}
					if (rewardSlot == 2 && reward.count != 0)
					{
						this.RewardIcon2.gameObject.SetActive(true);
						this.Reward2.gameObject.SetActive(true);
						this.SetIconType(ref this.RewardIcon2, ref this.IconSoul3, (GlobalType)reward.type, reward.level);
						this.Reward2.text = reward.count.ToString();
					}
					if (rewardSlot == 3)
					{
						this.RewardIcon3.gameObject.SetActive(true);
						this.Reward3.gameObject.SetActive(true);
						this.Back3.gameObject.SetActive(true);
						this.ItemFrames[0].RefreshItemByGid(reward.type, 0, 0, -1);
						this.Reward3.text = reward.count.ToString();
					}
					else if (rewardSlot == 4)
					{
						this.RewardIcon4.gameObject.SetActive(true);
						this.Reward4.gameObject.SetActive(true);
						this.Back4.gameObject.SetActive(true);
						this.ItemFrames[1].RefreshItemByGid(reward.type, 0, 0, -1);
						this.Reward4.text = reward.count.ToString();
					}
					else if (rewardSlot == 5)
					{
						this.RewardIcon5.gameObject.SetActive(true);
						this.Reward5.gameObject.SetActive(true);
						this.Back5.gameObject.SetActive(true);
						this.ItemFrames[2].RefreshItemByGid(reward.type, 0, 0, -1);
						this.Reward5.text = reward.count.ToString();
					}
					else if (rewardSlot == 6)
					{
						this.RewardIcon6.gameObject.SetActive(true);
						this.Reward6.gameObject.SetActive(true);
						this.Back6.gameObject.SetActive(true);
						this.ItemFrames[3].RefreshItemByGid(reward.type, 0, 0, -1);
						this.Reward6.text = reward.count.ToString();
					}
					else if (rewardSlot == 7)
					{
						this.RewardIcon7.gameObject.SetActive(true);
						this.Reward7.gameObject.SetActive(true);
						this.Back7.gameObject.SetActive(true);
						this.ItemFrames[4].RefreshItemByGid(reward.type, 0, 0, -1);
						this.Reward7.text = reward.count.ToString();
					}
					rewardSlot++;
				}
			}
		}
	}

	/// <summary>
	/// When iconSprite is null, it is replaced through ref by the UISprite on this GameObject,
	/// which rebinds the caller's field itself. SoulIcon is deactivated before the sprite name is
	/// chosen from type.
	/// </summary>
	public void SetIconType(ref UISprite iconSprite, ref UISprite SoulIcon, GlobalType type, int level = 0)
	{
		if (iconSprite == null)
		{
			iconSprite = base.GetComponent<UISprite>();
		}
		SoulIcon.gameObject.SetActive(false);
		UISpriteExtension.SetSpriteNameByGlobalType(iconSprite, type);
	}

	private string GetRewardIcon(int Type)
	{
		string text = string.Empty;
		if (Type == (int)ResourceType.mojo)
		{
			text = string.Empty;
		}
		else if (Type == (int)ResourceType.hero_xp)
		{
			text = string.Empty;
		}
		return text;
	}

	/// <summary>
	/// Returns the count of the first reward of type ResourceType.gold in the main task config, or 0 if
	/// there is none; a later matching entry is ignored.
	/// </summary>
	private int GetRewardGold(int Id)
	{
		config.PBTaskConf taskConf = LittleEmpire2.App.Game.ConfigureMgr.GetTaskConf(Id);
		int result = 0;
		List<view.PBViewReward> list = LittleEmpire2.App.Game.ConfigureMgr.ConvertToViewReward(taskConf.rewards);
		using (List<view.PBViewReward>.Enumerator enumerator = list.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				view.PBViewReward current = enumerator.Current;
				// A gold entry whose count is 0 also returns 0, the same result as having no gold
				// reward.
				if (current.type == (int)ResourceType.gold)
				{
					result = current.count;
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Same lookup as GetRewardGold but for type ResourceType.mojo; always reads the main-task config, never
	/// the daily one.
	/// </summary>
	private int GetRewardMojo(int Id)
	{
		config.PBTaskConf taskConf = LittleEmpire2.App.Game.ConfigureMgr.GetTaskConf(Id);
		int result = 0;
		List<view.PBViewReward> list = LittleEmpire2.App.Game.ConfigureMgr.ConvertToViewReward(taskConf.rewards);
		using (List<view.PBViewReward>.Enumerator enumerator = list.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				view.PBViewReward current = enumerator.Current;
				if (current.type == (int)ResourceType.mojo)
				{
					result = current.count;
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Same lookup for type ResourceType.xp; returns 0 when the task has no such reward.
	/// </summary>
	private int GetRewardXp(int Id)
	{
		config.PBTaskConf taskConf = LittleEmpire2.App.Game.ConfigureMgr.GetTaskConf(Id);
		int result = 0;
		List<view.PBViewReward> list = LittleEmpire2.App.Game.ConfigureMgr.ConvertToViewReward(taskConf.rewards);
		using (List<view.PBViewReward>.Enumerator enumerator = list.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				view.PBViewReward current = enumerator.Current;
				// The break keeps only the first xp entry; a later xp entry in the same task is
				// neither read nor added to it.
				if (current.type == (int)ResourceType.xp)
				{
					result = current.count;
					break;
				}
			}
		}
		return result;
	}
}
