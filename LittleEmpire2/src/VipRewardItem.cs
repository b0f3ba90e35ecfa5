/*
 * Shows one reward slot: an icon, a name, a count, a quality background, and markers chosen by the
 * category of the id. While the loot frame is open, it also lets mastery items move one at a time
 * between this slot and the hero information frame. InitVipRewardInfo sets the id and counts.
 * OnClick and SubMasterItem then move units and update the label. MoveToCenter plays a shrinking
 * clone animation for each unit sent out. The inspector fields are copied once from
 * XDataVipRewardItem, either in Awake or earlier from InitVipRewardInfo.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using config;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using MobileTypes = LittleEmpire2.GameLogic.DataSystem.ItemType;

public class VipRewardItem : MonoBehaviour
{
    public UIAtlas HeadAtlas;
    public UIAtlas ItemAtlas;
    public UIAtlas ArtifactAtlas;
    public UIAtlas IconAtlas;
    public UIAtlas SkillAtlas;
    public UIAtlas AtlasCommon;
    public UIAtlas AtlasUI;
    public UILabel NumberLabel;
    public UISprite Icon;
    public UISprite IconBackGoundTex;
    public UISprite IconBackGound;
    public UILabel Name;
    public GameObject Soul;
    public GameObject Fragment;
    public GameObject ArtView;
    public GameObject SumMasterItem;
    private int ItemId;
    private int ItemLevel;
    /// <summary>
    /// The total count given to InitVipRewardInfo.
    /// </summary>
    private int ItemCount;
    /// <summary>
    /// The number of units still in this slot. The label shows ItemCount minus this value over
    /// ItemCount. For example, with Count 5, one click gives 4 here and the label reads "1/5".
    /// </summary>
    private int TempItemCount;
    private bool hasAssignField = false;

    private float time;

    /// <summary>
    /// Created on first use and reused. OnMoveFinished destroys it, and Unity's null comparison
    /// then reports it as null, so the next move builds a new clone.
    /// </summary>
    private GameObject CloneGameObj;
    private Vector3[] path = new Vector3[2];

    /// <summary>
    /// Returns one mastery unit from the hero information frame to this slot. It acts only while
    /// some unit is out (TempItemCount &lt; ItemCount) and only when the wrapper reports success.
    /// </summary>
    public void SubMasterItem()
    {
        if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.LootFrame))
        {

            if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsItem(ItemId))
            {
                config.PBItemConf itemConf = App.Game.ConfigureMgr.GetItemConf(ItemId);
                if (itemConf.type == (int)MobileTypes.Item_Mastery)
                {
                    if (TempItemCount < ItemCount)
                    {
                        bool isOper = HeroInformationFrame.Instance.Root.GetComponent<HeroInformationFrameWapper>().SubMasterItem(ItemId);
                        if (isOper)
                        {
                            TempItemCount += 1;
                            this.NumberLabel.text = (ItemCount - TempItemCount).ToString() + "/" + ItemCount.ToString();

                            // Once every unit is back, the marker shown during moves is hidden.
                            if (TempItemCount == ItemCount)
                            {
                                SumMasterItem.SetActive(false);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The path runs from the slot's current local position to a fixed point in the parent's local
    /// space. iTween drives a value from 0 to 1 over the given time and calls MoveUpdate and
    /// OnMoveFinished by name, so those method names must stay as they are.
    /// </summary>
    public void MoveToCenter(float time)
    {
        this.time = time;
        path[0] = this.transform.localPosition;
        path[1] = new Vector3(170f, 60f, 0f);
        if (CloneGameObj == null)
        {
            CloneGameObj = GameObject.Instantiate(this.gameObject) as GameObject;
            CloneGameObj.transform.parent = this.transform.parent;
            CloneGameObj.transform.localScale = Vector3.one;
            // The clone's collider is turned off so it cannot take clicks during its flight.
            CloneGameObj.GetComponent<BoxCollider>().enabled = false;
        }
        CloneGameObj.transform.localPosition = this.transform.localPosition;
        CloneGameObj.SetActive(true);
        // The original stays unclickable until OnMoveFinished turns its collider back on, which
        // stops new clicks during a flight.
        GetComponent<Collider>().enabled = false;
        iTween.ValueTo(this.gameObject, iTween.Hash("from", 0, "to", 1, "time", this.time, "onupdate", "MoveUpdate", "oncomplete", "OnMoveFinished"));
    }

    private void MoveUpdate(float percent)
    {

        CloneGameObj.transform.localPosition = iTween.PointOnPath(path, percent);
        // The clone shrinks as it travels. At percent 0.5 it is halfway along the path at half
        // scale, and at 1 it reaches the end with zero scale.
        CloneGameObj.transform.localScale = new Vector3(1 - percent, 1 - percent, 1 - percent);
    }

    private void OnMoveFinished()
    {
        DestroyImmediate(CloneGameObj);
        GetComponent<Collider>().enabled = true;
    }

    /// <summary>
    /// Inside the loot frame, a soul opens the adventure list for its config and an artifact opens
    /// synthesis. A mastery item sends one unit to the hero. Every other case shows the item tips.
    /// </summary>
    private void OnClick()
    {
        if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.LootFrame))
        {
            if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsSoul(ItemId))
            {
                PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(ItemId);
                ArtifactAdventureListFrame frame = (ArtifactAdventureListFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ArtifactAdventureListFrame);
                frame.SetSoulConfig(soulConf);
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactAdventureListFrame);
            }
            else if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsArtifact(ItemId))
            {
                ArtifactSynthesisFrameWrapper.currentCombineGid = ItemId;
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactSynthesisFrame);
            }
            else
            {
                if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsItem(ItemId))
                {
                    config.PBItemConf itemConf = App.Game.ConfigureMgr.GetItemConf(ItemId);
                    if (itemConf.type == (int)MobileTypes.Item_Mastery)
                    {
                        if (TempItemCount > 0)
                        {
                            // When the wrapper's pending mastery level is above the hero's level,
                            // the move is refused with a toast and nothing changes.
                            if (HeroInformationFrame.Instance.Root.GetComponent<HeroInformationFrameWapper>().TempMasteryLv>HeroInformationFrame.Hero.level)
                            {
                                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1379"));
                                return;
                            }
                            bool isOper = HeroInformationFrame.Instance.Root.GetComponent<HeroInformationFrameWapper>().AddMasterItem(ItemId);

                            if (isOper)
                            {
                                TempItemCount -= 1;
                                this.NumberLabel.text = (ItemCount - TempItemCount).ToString() + "/" + ItemCount.ToString();
                                SumMasterItem.SetActive(true);
                                MoveToCenter(0.4f);
                            }
                        }
                        // Mastery items return here whether or not a unit moved, so they never
                        // show tips inside the loot frame.
                        return;
                    }
                }
                UIUtils.OnIconClickShowTips(ItemId, ItemLevel);
            }
        }
        else
        {
            UIUtils.OnIconClickShowTips(ItemId, ItemLevel);
        }
    }


    /// <summary>
    /// Pro, when not empty, replaces the count text but does not change the stored counts.
    /// </summary>
    public void InitVipRewardInfo(int Gid, int Count, int Level = 0,string Pro="")
    {
        ItemId = Gid;
        ItemLevel = Level;

        bool isShowFrame = true;
        int Quality = 1;
        string NameStr = string.Empty;
        // A null Soul means the fields have not been copied yet, for example when this runs before
        // Awake. CopyField's guard makes a repeat call harmless.
        if (Soul == null)
            CopyField();
        // The markers are reset because a reused slot may have shown a different category before.
        if (Soul != null)
            Soul.SetActive(false);
        if (Fragment != null)
            Fragment.SetActive(false);
        if (ArtView != null)
            ArtView.SetActive(false);
        if (SumMasterItem != null)
            SumMasterItem.SetActive(false);
        // The category checks run in order and the first match wins. An id that passes both
        // IsWarrior and IsHero takes the warrior branch with its configured quality, not the hero
        // branch's fixed quality of 1.
        if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsWarrior(Gid))
        {
            config.PBWarriorItemConf tt = App.Game.ConfigureMgr.GetWarriorConf(Gid);
            if (tt != null)
            {
                Icon.spriteName = tt.icon;
                if (tt != null)
                {
                    Icon.atlas = HeadAtlas;
                    Quality = tt.GetQuality();
                    NameStr = MultilanguageMgr.GetMutiText(tt.nameId);
                }
            }
        }
        else if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsItem(Gid))
        {
            config.PBItemConf tt = App.Game.ConfigureMgr.GetItemConf(Gid);
            if (tt != null)
            {
                Icon.atlas = ItemAtlas;
                Icon.spriteName = tt.icon;
                NameStr = MultilanguageMgr.GetMutiText(tt.nameId);
                Quality = tt.quality;
            }

        }
        else if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsGem(Gid))
        {
            PBGemConf tt = App.Game.ConfigureMgr.GetGemConf(Gid);
            if (tt != null)
            {
                Icon.atlas = IconAtlas;
                Icon.spriteName = tt.icon;
                Quality = tt.quality;
                NameStr = MultilanguageMgr.GetMutiText(tt.nameId);
            }
        }
        else if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsGemFrag(Gid))
        {
            // A gem fragment uses its parent gem's icon and quality but keeps its own name.
            PBGemFragmentConf Temp = App.Game.ConfigureMgr.GetGemFragmentConf(Gid);
            PBGemConf tt = App.Game.ConfigureMgr.GetGemConf(Temp.gemGid);
            if (Temp != null)
            {
                Icon.atlas = IconAtlas;
                Icon.spriteName = tt.icon;
                NameStr = MultilanguageMgr.GetMutiText(Temp.nameId);
                Quality = tt.quality;
            }
            Fragment.SetActive(true);
        }
        else if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsEquip(Gid))
        {
            PBEquipConf tt = App.Game.ConfigureMgr.GetEquipConf(Gid);
            if (tt != null)
            {
                Icon.atlas = IconAtlas;
                Icon.spriteName = tt.icon;
                Quality = tt.quality;
                NameStr = MultilanguageMgr.GetMutiText(tt.nameId);
            }
        }
        else if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsSoul(Gid))
        {
            PBSoulFragmentConf tt = App.Game.ConfigureMgr.GetSoulConf(Gid);
            if (tt != null)
            {
                Icon.atlas = HeadAtlas;
                Icon.spriteName = tt.icon;
                Quality = tt.quality;
                NameStr = MultilanguageMgr.GetMutiText(tt.nameId);
                Soul.SetActive(true);
            }
        }
        else if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsArtifact(Gid))
        {
            PBArtifactConf tt = App.Game.ConfigureMgr.GetArtifactConf(Gid);
            if (tt != null)
            {
                Icon.atlas = ArtifactAtlas;
                Icon.spriteName = tt.icon;
                Quality = tt.quality;
                NameStr = MultilanguageMgr.GetMutiText(tt.nameId);
                ArtView.SetActive(true);
            }
        }
        else if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsScorll(Gid))
        {
            PBScrollConf tt = App.Game.ConfigureMgr.GetScrollConf(Gid);
            if (tt != null)
            {
                Icon.atlas = ArtifactAtlas;
                Icon.spriteName = tt.icon;
                Quality = tt.quality;
                NameStr = MultilanguageMgr.GetMutiText(tt.nameId);
            }
        }
        else if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsHero(Gid))
        {
            PBWarriorItemConf tt = App.Game.ConfigureMgr.GetWarriorConf(Gid);
            if (tt != null)
            {
                Icon.atlas = HeadAtlas;
                Icon.spriteName = tt.icon;
                Quality = 1;
                NameStr = MultilanguageMgr.GetMutiText(tt.nameId);
            }
        }
        else if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsArtifactFragment(Gid))
        {
            PBArtifactFragmentConf tt = App.Game.ConfigureMgr.GetArtifactFragmentConf(Gid);
            // The quality comes from the item this fragment combines into, either a scroll or an
            // artifact.
            int q = 0;
            if (LittleEmpire2.GameLogic.DataSystem.DataSysUser.IsScorll(tt.synthesisArtifactGid))
            {
                PBScrollConf Scro = App.Game.ConfigureMgr.GetScrollConf(tt.synthesisArtifactGid);
                q = Scro.quality;
            }
            else
            {
                PBArtifactConf Artifact = App.Game.ConfigureMgr.GetArtifactConf(tt.synthesisArtifactGid);
                q = Artifact.quality;
            }
            if (tt != null)
            {
                Icon.atlas = ArtifactAtlas;
                Icon.spriteName = tt.icon;
                Quality = q;
                NameStr = MultilanguageMgr.GetMutiText(tt.nameId);
                Fragment.SetActive(true);
                // The icon is passed by reference so the helper can adjust it to show the
                // fragment's cut.
                UIUtils.ChangeArtifactIconByIndex(ref Icon, tt.cutId);
                ArtView.SetActive(true);
            }
        }
        else if (GlobalTypeExtension.IsEquipFragment((GlobalType)Gid))
        {
            PBEquipFragmentConf temp = App.Game.ConfigureMgr.GetEquipFragmentConf(Gid);
            PBEquipConf tt = App.Game.ConfigureMgr.GetEquipConf(temp.equipGid);
            Icon.atlas = IconAtlas;
            Icon.spriteName = tt.icon;
            NameStr = MultilanguageMgr.GetMutiText(temp.nameId);
            Quality = tt.quality;
            Fragment.SetActive(true);
        }
        else if (Gid == (int)GlobalType.GOLD)
        {
            Icon.atlas = AtlasCommon;
            Icon.spriteName = "ui_common_icon_money";
            isShowFrame = true;
            Quality = 3;
        }
        else if (Gid == (int)GlobalType.CONTRIBUTION)
        {
            Icon.atlas = AtlasCommon;
            Icon.spriteName = "ui_common_icon_star_jianyan1";
            isShowFrame = true;
            Quality = 4;
        }
        else if (Gid == (int)GlobalType.SOLDOUT || Gid == (int)GlobalType.SOLDOUTBIND)
        {
            Icon.atlas = AtlasCommon;
            Icon.spriteName = "ui_common_icon_mojo";
            isShowFrame = true;
            Quality = 4;
        }
        else
        {
            // An unknown id keeps quality 1 and an empty name, and the icon keeps whatever sprite
            // it showed before.
            Debug.Log(Gid);
        }

        if (null != IconBackGound)
        {
            // Quality picks both the frame sprite and the background tint through UIUtils.
            IconBackGound.spriteName = UIUtils.GetSpriteNameByQuality(Quality);
            IconBackGound.enabled = isShowFrame;
        }
        if (null != this.IconBackGoundTex)
        {
            this.IconBackGoundTex.color = UIUtils.GetBackgroundTextureByQuality(Quality); ;
            this.IconBackGoundTex.enabled = isShowFrame;
        }
        this.Name.text = NameStr;
        this.NumberLabel.text = Count.ToString();
        // Both counts are reset to the new total, so any moves made earlier are forgotten.
        ItemCount = Count;
        TempItemCount = Count;
        if (!string.IsNullOrEmpty(Pro))
            this.NumberLabel.text = Pro;
        // Marks the NGUI background widget as changed so the new sprite is redrawn.
        IconBackGound.MarkAsChanged();
    }

    private void Awake()
    {
        CopyField();
    }

    /// <summary>
    /// Runs only once, because the flag is set even when no XDataVipRewardItem is found, so later
    /// calls never retry.
    /// </summary>
    private void CopyField()
    {
        if (hasAssignField)
            return;
        XDataVipRewardItem XDataInstance = this.GetComponent<XDataVipRewardItem>();
        if (null != XDataInstance)
        {
            this.enabled = XDataInstance.enabled;
            this.HeadAtlas = XDataInstance.HeadAtlas;
            this.ItemAtlas = XDataInstance.ItemAtlas;
            this.ArtifactAtlas = XDataInstance.ArtifactAtlas;
            this.IconAtlas = XDataInstance.IconAtlas;
            this.SkillAtlas = XDataInstance.SkillAtlas;
            this.AtlasCommon = XDataInstance.AtlasCommon;
            this.AtlasUI = XDataInstance.AtlasUI;
            this.NumberLabel = XDataInstance.NumberLabel;
            this.Icon = XDataInstance.Icon;
            this.IconBackGoundTex = XDataInstance.IconBackGoundTex;
            this.IconBackGound = XDataInstance.IconBackGound;
            this.Name = XDataInstance.Name;
            this.Soul = XDataInstance.Soul;
            this.Fragment = XDataInstance.Fragment;
            this.ArtView = XDataInstance.ArtView;
            this.SumMasterItem = XDataInstance.SumMasterItem;
        }
        hasAssignField = true;
    }


}
