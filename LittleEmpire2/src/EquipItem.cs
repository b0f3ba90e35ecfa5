/*
 * Renders one entry of an equipment list that can hold an equipment piece, an equipment fragment
 * or an artifact, on top of GameItem's shared icon, name and quality display. RefreshItem lets the
 * base fill the common parts, picks a branch by which view on the UIGameItem is set, and finally
 * applies selection. Selection has two modes: single-select, keyed by the static currentSelectId
 * shared by all instances, and multi-select, which stores the flag on the data item so it survives
 * row reuse. For fragments, the shown count and the data's ItemSelectCount are kept so that
 * together they add up to Count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using view;
using config;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Utils;

public class EquipItem : GameItem
{
    public UILabel level;
    public GameObject Star;
    public GameObject StarParent;

    public UILabel User;
    public UILabel SuperLevel;

    public GameObject SelectMark;
    public GameObject[] GemSlots;
    public UILabel[] Atts;
    public UIGrid HeroTypeGrid;
    public GameObject HeroTypeItem;
    public UISprite SpEquipRefineLevel;

    public bool EnableMultiSelection = false;

    public UISprite SpFrag;
    public UILabel LabCount;
    /// <summary>
    /// Remaining fragment count shown on LabCount; it is kept equal to Count minus the data's
    /// ItemSelectCount.
    /// </summary>
    private int selectEquipFragCount;
    public int EquipFragSelectCount
    {
        get
        {
            return selectEquipFragCount;
        }
        set
        {
            selectEquipFragCount = value;
            if (LabCount != null)
            {
                LabCount.text = selectEquipFragCount.ToString();
            }
        }
    }
    /// <summary>
    /// Id of the entry chosen in single-select mode, shared by every EquipItem; it holds an
    /// equipment id or a fragment or artifact gid, depending on what was clicked last.
    /// </summary>
    public static long currentSelectId = 0;

    private bool selected = false;
    public bool IsSelected
    {
        get
        {
            return selected;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        // Runs after the base copy, then replaces this class's references and the multi-selection
        // flag from a sibling XDataEquipItem when one exists.
        XDataEquipItem comp = GetComponent<XDataEquipItem>();
        if (comp != null)
        {
            this.enabled = comp.enabled;
            level = comp.level;
            Star = comp.Star;
            StarParent = comp.StarParent;
            User = comp.User;
            SuperLevel = comp.SuperLevel;
            SelectMark = comp.SelectMark;
            GemSlots = comp.GemSlots;
            Atts = comp.Atts;
            HeroTypeGrid = comp.HeroTypeGrid;
            HeroTypeItem = comp.HeroTypeItem;
            SpEquipRefineLevel = comp.SpEquipRefineLevel;
            SpFrag = comp.SpFrag;
            LabCount = comp.LabCount;
            EnableMultiSelection = comp.EnableMultiSelection;
        }
    }

    /// <summary>
    /// 这个函数感觉。。。不是很靠谱，还是得看一下接受的数据来决定是否更新。
    /// </summary>
    /// <param name="item"></param>
    public void UpdateItem(UIGameItem item)
    {
        // Refreshes only when the incoming item carries the same Id as the one already shown.
        if(gameItem != null &&item.Id == gameItem.Id )
        {
            RefreshItem(item);
        }
    }

    public override void RefreshItem(UIGameItem item)
    {
        base.RefreshItem(item);
        if (item.ViewEquip != null)
        {
            // The stored level is shown one higher, so level 0 reads Lv.1.
            level.text = string.Format("Lv.{0}", item.ViewEquip.level  +1 );
            RefreshEquipAtt(item.Gid, item.ViewEquip.level);
            if (User != null)
            {
                User.text = item.ViewEquip.GetEquipWearerString();
            }
            if (SpEquipRefineLevel != null)
            {
                var equipRefineConf = item.ViewEquip.GetConfLegend();
                SpEquipRefineLevel.spriteName = UIUtils.GetEquipRefineICONByLevel(equipRefineConf.legendLv);
            }
            if (SpFrag != null)
            {
                SpFrag.gameObject.SetActive(false);
            }
        }
        else if (item.ViewEquipFrag != null)
        {
            DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            SpFrag.gameObject.SetActive(true);
            // An ItemSelectCount of 0 means nothing is taken yet, so the full Count is shown; with
            // Count 5 and ItemSelectCount 2 the label shows 3.
            EquipFragSelectCount = item.ItemSelectCount == 0 ? item.Count : item.Count - item.ItemSelectCount;
             var b = gameObject.GetComponent<UIRepeatButton>();
             // Only a long press on the row's UIRepeatButton takes one fragment; a short press
             // does nothing here.
             b.RegisterClickEvent((go, longPress) =>
             {
                 if (longPress)
                 {
                     OnEquipFragClick();
                 }
             });
        }
        else if (item.ViewArtifact != null)
        {
            level.text = string.Format("Lv.{0}", item.ViewArtifact.level + 1);
            RefreshArtifactAtts(item.ViewArtifact);
            if (SpFrag != null)
            {
                SpFrag.gameObject.SetActive(false);
            }
            var confArtifact = App.Game.ConfigureMgr.GetArtifactConf(item.ViewArtifact.gid);
            if (item.ViewArtifact.starLevel > 0)
            {
                // Runs after the base has written the name, so the star level is appended to it:
                // with starLevel 2 the name gains a trailing +2.
                Name.text = string.Format("{0} +{1}", Name.text, item.ViewArtifact.starLevel);
            }
        }
 
        // Single-select mode compares against the shared currentSelectId; multi-select mode
        // restores the flag saved on the data item.
        if (!EnableMultiSelection)
        {
            SelectEquip(currentSelectId);
        }
        else
        {
            SetSelected(item.ItemSelectedOnUI);
        }
    }

    private void InitiateByData(object data)
    {
        // The cast throws if data is not a UIGameItem.
        var item = (UIGameItem)data;
        RefreshItem(item);
        // Turning the object off and on again makes Unity call OnDisable and OnEnable on its
        // components after the refresh.
        gameObject.SetActive(false);
        gameObject.SetActive(true);
    }

    private void RefreshArtifactAtts(PBViewHeroArtifact artifact)
    {
        var confs = artifact.GetConfArtifactAttr();
        // Fills at most as many labels as both lists allow; an attribute whose config is missing
        // is skipped, and its label keeps its old text.
        for (int i = 0; i < Mathf.Min(Atts.Length, confs.Count); i++)
        {
            var t = confs[i];
            var attrConf = App.Game.ConfigureMgr.GetAttributeConf(t.attrType);
            if (attrConf == null)
            {
                continue;
            }
            string attrName = attrConf.GetText();
            if (attrName == null || attrName.Length == 0)
            {
                attrName = string.Empty;
            }
            Atts[i].text = attrName + "+" + t.extra;
        }

        // Clears the labels past the attribute count: with three labels and two attributes, only
        // label 2 is emptied; nothing is cleared when there are more attributes than labels.
        for (int i = confs.Count; i < Atts.Length; i++)
        {
            Atts[i].text = string.Empty;
        }
    }

    void RefreshEquipAtt(int gid, int level)
    {
        PBEquipConf equipConf = App.Game.ConfigureMgr.GetEquipConf(gid);

        // Returning here also skips the super level and attribute labels, leaving them as they
        // were.
        if (equipConf == null || HeroTypeGrid == null)
        {
            return;
        }

        // DestroyImmediate is needed because childCount must drop on each pass; a deferred Destroy
        // would leave the child in place and the loop would not end.
        while (HeroTypeGrid.transform.childCount > 0)
        {
            Transform trans = HeroTypeGrid.transform.GetChild(0);
            DestroyImmediate(trans.gameObject);
        }
        for (int i = 0; i < equipConf.heroTypeList.Count; i++)
        {
            GameObject go = Instantiate(HeroTypeItem) as GameObject;
            go.SetActive(true);
            go.GetComponent<UISprite>().spriteName = UIUtils.GetHeroTypeIcon(equipConf.heroTypeList[i]);
            go.transform.parent = HeroTypeGrid.transform;
            go.transform.localScale = Vector3.one;
            // Icons are placed by hand, one cellWidth apart, rather than through the grid's own
            // layout.
            go.transform.localPosition = new Vector3(i * HeroTypeGrid.cellWidth, 0, 0);
        }

        SuperLevel.text = string.Format(MultilanguageMgr.GetMutiText("text_819"), (0).ToString());

        for (int i = 0; i < Atts.Length; i++)
        {
            Atts[i].text = string.Empty;
        }
        int index = 0;
        // Reads attributes from the stored gameItem, which the base refresh has set, and fills
        // labels in order until the labels run out.
        List<AttributeConfValue> confs = gameItem.ViewEquip.GetEquipAttributes();
        foreach (var t in confs)
        {
            if (index >= Atts.Length)
            {
                break;
            }
            Atts[index].text = t.Conf.GetAblityInfo((int)t.Value);
            index++;
        }
    }

    void RefreshStar(int Quality)
    {
        // Uses the same star layout as the fragment entry: quality n from 1 to 4 gives n+1 stars,
        // 4 and 5 give five, and other values give none; starDisRate here is the one declared on
        // GameItem.
        NGUITools.DestroyChildren(StarParent.transform);
        switch (Quality)
        {
            case 1:
                AddStar(new Vector3(-10, 0, 0));
                AddStar(new Vector3(10, 0, 0));
                break;
            case 2:
                AddStar(new Vector3(-20, 0, 0));
                AddStar(new Vector3(0, 0, 0));
                AddStar(new Vector3(20, 0, 0));
                break;
            case 3:
                AddStar(new Vector3(-30, 0, 0));
                AddStar(new Vector3(-10, 0, 0));
                AddStar(new Vector3(10, 0, 0));
                AddStar(new Vector3(30, 0, 0));
                break;
            case 4:
            case 5:
                AddStar(new Vector3(-40, 0, 0));
                AddStar(new Vector3(-20, 0, 0));
                AddStar(new Vector3(0, 0, 0));
                AddStar(new Vector3(20, 0, 0));
                AddStar(new Vector3(40, 0, 0));
                break;
        }
    }

    void AddStar(Vector3 pos)
    {
        GameObject obj = Instantiate(Star) as GameObject;
        obj.SetActive(true);
        obj.transform.parent = StarParent.transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = new Vector3(pos.x * starDisRate, pos.y, pos.z);
    }

    /// <summary>
    /// A gemID of -1 hides the slot, and 0 shows an empty slot with its first child hidden. Any
    /// other value shows the gem icon on the first child; if that gem has no config, the slot is
    /// shown and the child keeps its previous state.
    /// </summary>
    public void RefreshSlot(int Index, int gemID)
    {
        if (gemID == -1)
        {
            GemSlots[Index].SetActive(false);
        }
        else if (gemID == 0)
        {
            GemSlots[Index].SetActive(true);
            GemSlots[Index].transform.GetChild(0).gameObject.SetActive(false);
        }
        else
        {
            GemSlots[Index].SetActive(true);
            PBGemConf GemsConfig = App.Game.ConfigureMgr.GetGemConf(gemID);
            if (GemsConfig == null)
            {
                return;
            }
            GemSlots[Index].transform.GetChild(0).gameObject.SetActive(true);
            GemSlots[Index].transform.GetChild(0).GetComponent<UISprite>().spriteName = GemsConfig.icon;
        }
    }

    public void SelectEquip(long id)
    {
        // Rows without an equipment view return here with their selection unchanged.
        if (gameItem == null || gameItem.ViewEquip == null)
        {
            return;
        }
        SetSelected(gameItem.ViewEquip.id == id);
    }

    public void SetSelected(bool select)
    {
        selected = select;
        if (null != SelectMark)
        {
            SelectMark.SetActive(select);
        }
        if (EnableMultiSelection)
        {
            // In multi-select mode the flag is written back to the data, so a reused row restores
            // it in RefreshItem.
            gameItem.ItemSelectedOnUI = select;
        }
        if (gameItem.ViewEquipFrag != null && selected)
        {
            // Selecting a fragment with nothing taken takes all of it: Count 5 becomes
            // ItemSelectCount 5 and a shown count of 0.
            if (gameItem.ItemSelectCount == 0)
            {
                EquipFragSelectCount = 0;
                gameItem.ItemSelectCount = gameItem.Count;
            }
            else
            {
                EquipFragSelectCount = gameItem.Count - gameItem.ItemSelectCount;
            }
        }
    }

    public void OnEquipItemClick()
    {
        if (gameItem.ViewEquip != null)
        {
            // The checks run in order, and a later match overwrites an earlier one, so an artifact
            // gid wins over the others.
            currentSelectId = gameItem.ViewEquip.id;
        }
        if (gameItem.ViewEquipFrag != null)
        {
            currentSelectId = gameItem.ViewEquipFrag.gid;
        }

        if (gameItem.ViewArtifact != null)
        {
            EquipItem.currentSelectId = gameItem.ViewArtifact.gid;
        }
        // SendMessageUpwards calls ChooseEquip on components of this object and its ancestors.
        SendMessageUpwards("ChooseEquip", this);
    }

    void OnEquipFragClick()
    {
        // Each long press moves one fragment from remaining to taken: a shown 3 with Count 5
        // becomes a shown 2 and ItemSelectCount 3; at 0 nothing changes.
        if (EquipFragSelectCount > 0)
        {
            EquipFragSelectCount--;
            gameItem.ItemSelectCount = gameItem.Count - EquipFragSelectCount;
        }
        
    }
}
