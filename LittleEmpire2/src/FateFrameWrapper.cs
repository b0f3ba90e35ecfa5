/*
 * Shows the hero destiny track from the heroDestinyConf list and the user's destiny level.
 * RefreshUI lays out three star items around the current entry and a hidden fourth one further on,
 * shows the cost and bonus of the current entry, and builds a table of summed attribute bonuses.
 * ShowTip and FateQualityUpLevels report the levels at which the configured quality rises.
 * ActiveNewFate plays every tween under Fates, then after 0.9 seconds rewinds them, restores the
 * star positions and calls RefreshUI.
 */
using System;
using System.Collections.Generic;
using config;
using rpc;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using UnityEngine;

// XData GameObject Script
public class FateFrameWrapper : MonoBehaviour
{
    public UILabel StarNum;
    public UILabel FateAttrLabel;
    public UILabel FateAttrValueLabel;
    public UILabel CostStarLabel;
    public UILabel CostGoldLabel;
    public UILabel ActivedFateCount;
    public UITable AttriTable;
    public GameObject AttrItem;
    public GameObject Fates;
    public GameObject[] FateItems;
    public Transform[] OrgTransform;
    public GameObject TempStar;
    public UILabel TipLabel;
	// Use this for initialization
	void Start()
	{
	}

    void RefreshUI()
    {
        view.PBViewUser viewUser = App.Game.DataSysMgr.DataSysUser.ViewUser;

        List<PBHeroDestinyConf> confs = App.Game.ConfigureMgr.Cfg.heroDestinyConf;
        ShowTip(confs);
        int level = viewUser.destiny.level;
        // The level is capped at the last config index so that maxCount does not run past the
        // list.
        int maxCount = Mathf.Min(level, confs.Count - 1);
        ActivedFateCount.text = level.ToString();
        StarNum.text = "x" + viewUser.destiny.battleStar.ToString();

        // The three slots show entries maxCount-1, maxCount and maxCount+1. With 10 entries and
        // level 4, these are entries 3, 4 and 5, shown as Actived, Current and Locked.
        int idx = maxCount - 1;

        for (int i = 0; i < 3;++i )
        {
            FateStarItem.State state = FateStarItem.State.Idel;
            PBHeroDestinyConf conf = null;
            int curIdx = idx + i;
            // Out-of-range slots are skipped and keep whatever they showed before; at level 0 the
            // first slot is skipped and entry 0 becomes Current.
            if (curIdx<0 || curIdx>= confs.Count)
            {
                continue;
            }
            conf = confs [curIdx];
            if (curIdx < maxCount)
            {
                state = FateStarItem.State.Actived;
            }
            else if (curIdx == maxCount)
            {
                // The capped entry shows as active only once the level reaches the list length:
                // with 10 entries and level 10, maxCount is 9, slot 2 is Actived and slot 3 is
                // skipped.
                if (level == confs.Count)
                {
                    state = FateStarItem.State.Actived;
                }
                else
                {
                    state = FateStarItem.State.Current;
                }
            }
            else
            {
                state = FateStarItem.State.Locked;
            }

            FateStarItem item = FateItems[i].GetComponent<FateStarItem>();
            item.InitItem(state, conf);
        }

        // TempStar holds the entry two past the current one and is initialised only when that
        // entry exists.
        int afterNextIdx = maxCount+2;
        if (afterNextIdx<confs.Count)
        {
            FateStarItem item = TempStar.GetComponent<FateStarItem>();
            item.InitItem(FateStarItem.State.Locked,confs[afterNextIdx]);
        }

        if (maxCount>=0 && maxCount<confs.Count)
        {
            PBHeroDestinyConf curConf = confs[maxCount];
            FateAttrLabel.text = curConf.GetAttriDesc();
            FateAttrValueLabel.text = "+" + curConf.att1Value.ToString();
            CostStarLabel.text = curConf.needStar.ToString();
            CostGoldLabel.text = curConf.needGold.ToString();
        }

        Dictionary<PBAbilityType, int> attris = new Dictionary<PBAbilityType, int>();
        // Sums att1Value per attr1Type over entries 0 to maxCount-1, so entries of the same type
        // stack: values 10 and 5 give +15.
        for (int i = 0; i < maxCount; ++i)
        {//部分属性是累加的
            PBHeroDestinyConf curConf = confs[i];
            int value = 0;
            if (attris.TryGetValue(curConf.attr1Type, out value))
            {
                value += curConf.att1Value;
                attris[curConf.attr1Type] = value;
            }
            else
            {
                attris.Add(curConf.attr1Type, curConf.att1Value);
            }
        }

        // Old rows are removed before rebuilding so that a refresh does not duplicate them.
        AttriTable.gameObject.RemoveAllChildren();

        foreach (KeyValuePair<PBAbilityType,int> kv in attris)
        {
            // Each row is a copy of the AttrItem template, and its labels are found by the child
            // names Name and Value.
            GameObject obj = NGUITools.AddChild(AttriTable.gameObject, AttrItem);
            obj.SetActive(true);
            PBAttributeConf conf = App.Game.ConfigureMgr.GetAttributeConf(kv.Key);
            string key = MultilanguageMgr.GetMutiText( conf.nameId);
            List<GameObject> childrens = obj.GetAllChildren();
            GameObject nameObj = childrens.Find(e => e.name == "Name");
            if (nameObj != null)
            {
                UILabel lbl = nameObj.GetComponent<UILabel>();
                if (lbl != null)
                {
                    lbl.text = key;
                }
            }

            GameObject valueObj = childrens.Find(e => e.name == "Value");
            if (valueObj != null)
            {
                UILabel lbl = valueObj.GetComponent<UILabel>();
                if (lbl != null)
                {
                    lbl.text = "+" + kv.Value.ToString();
                }
            }
        }

        AttriTable.repositionNow = true;
    }

    void ShowTip(List<config.PBHeroDestinyConf> confs)
    {
        List<int> upLvs = FateQualityUpLevels();

        // Reads the first two quality-up levels, so the config needs at least two quality
        // increases.
        TipLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_2143"), upLvs[0], upLvs[1]);
    }

    public static List<int> FateQualityUpLevels()
    {
        List<config.PBHeroDestinyConf> confs = App.Game.ConfigureMgr.Cfg.heroDestinyConf;
        List<int> levels = new List<int>();
        // Starts from the first entry's quality and records the 1-based position of each entry
        // that raises it: qualities 1, 1, 2, 2, 3 give 3 and 5. An empty list throws here.
        int quality = confs[0].quality;
        for (int i = 0; i < confs.Count; i++)
        {
            PBHeroDestinyConf conf = confs[i];

            if (conf.quality > quality)
            {
                levels.Add(i + 1);
                quality = conf.quality;
            }
        }
        return levels;
    }

    void ActiveNewFate()
    {
        UITweener[] tweens = Fates.GetAllComponentsInChildren<UITweener>();
        for (int i = 0; i < FateItems.Length; ++i)
        {
            FateStarItem item = FateItems[i].GetComponent<FateStarItem>();
            // Star items are made unclickable while the animation plays.
            item.PreventClick = true;
        }
        foreach (UITweener tween in tweens)
        {
            if (tween.enabled == false)
            {
                tween.enabled = true;
            }
        }

        // After 0.9 seconds the tweens are rewound and disabled, so the next activation can replay
        // them from the start.
        this.ExecuteLater(() =>
        {
            foreach (UITweener tween in tweens)
            {
                tween.ResetToBeginning();
                tween.enabled = false;
            }

            for (int i = 0; i < FateItems.Length; ++i)
            {
                // OrgTransform is matched by index and must be at least as long as FateItems.
                FateItems[i].transform.localPosition = OrgTransform[i].localPosition;
                FateStarItem item = FateItems[i].GetComponent<FateStarItem>();
                item.Reset();
            }

            FateStarItem tempItem = TempStar.GetComponent<FateStarItem>();
            // TempStar is hidden and its icon halved in scale before RefreshUI reloads all items.
            TempStar.GetComponent<UIWidget>().alpha = 0;
            tempItem.Icon.transform.localScale = Vector3.one / 2;
            RefreshUI();
        }, 0.9f);
    }
	void Awake()
	{
		XDataFateFrameWrapper XData = gameObject.GetComponent<XDataFateFrameWrapper>();
		if (XData != null)
		{
			enabled = XData.enabled;
			StarNum = XData.StarNum;
			FateAttrLabel = XData.FateAttrLabel;
			FateAttrValueLabel = XData.FateAttrValueLabel;
			CostStarLabel = XData.CostStarLabel;
			CostGoldLabel = XData.CostGoldLabel;
			ActivedFateCount = XData.ActivedFateCount;
			FateItems = XData.FateItems;
			AttriTable = XData.AttriTable;
			AttrItem = XData.AttrItem;
            Fates = XData.Fates;
            OrgTransform = XData.OrgTransform;
            TempStar = XData.TempStar;
            this.TipLabel = XData.TipLabel;
		}
	}
}
