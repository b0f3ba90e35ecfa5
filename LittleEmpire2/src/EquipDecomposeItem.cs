/*
 * Drives one slot that can show an equipment piece, an equipment fragment, an artifact or an empty
 * marker. The three data fields are set independently, and Refresh picks one by fixed precedence:
 * equipment first, then fragment, then artifact. Icon, background and frame are typed by casting
 * the item gid to GlobalType, and the name colour comes from the config quality. Awake resolves
 * the icon, background and frame components, adding any that are missing.
 */
using UnityEngine;
using view;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI.Utils;

/// <summary>
/// 装备分解Item
/// </summary>
public class EquipDecomposeItem : MonoBehaviour
{
    public ItemIcon EquipIcon;
    public ItemBackground EquipBg;
    public ItemFrame EquipFrame;
    public UISprite EquipDecoSprite;
    public UISprite EquipFrag;
    public UILabel EquipFragCount;
    public UILabel EquipNameLabel;
    public GameObject EmptyIndicatorObj;
    private PBViewEquip equip;
    private PBViewEquipFragment equipFrag;
    private int equipFragCount;
    private PBViewHeroArtifact artifact;

    /// <summary>
    /// The Equip, EquipFragment and Artifact setters only store the value. Call Refresh or one of
    /// the Set methods to redraw.
    /// </summary>
    public PBViewEquip Equip
    {
        get { return equip; }
        set { equip = value; }
    }

    public PBViewEquipFragment EquipFragment
    {
        get { return equipFrag; }
        set { equipFrag = value; }
    }

    public PBViewHeroArtifact Artifact
    {
        get { return artifact; }
        set { artifact = value; }
    }

    public int EquipFragmentSelectCount
    {
        get { return equipFragCount; }
        set
        {
            equipFragCount = value;

            if (EquipFragCount != null)
                EquipFragCount.text = equipFragCount == 1 ? string.Empty : equipFragCount.ToString();
        }
    }

    void Awake()
    {
        XDataEquipDecomposeItem xDate = GetComponent<XDataEquipDecomposeItem>();
        if (xDate != null)
        {
            this.enabled = xDate.enabled;
            if (xDate.EquipIcon != null)
            {
                // Uses the component already on the XData's object, or adds one when it is
                // missing.
                this.EquipIcon = xDate.EquipIcon.gameObject.GetComponent<ItemIcon>();
                if (this.EquipIcon == null)
                {
                    this.EquipIcon = xDate.EquipIcon.gameObject.AddComponent<ItemIcon>();
                }
            }
            if (xDate.EquipBg != null)
            {
                this.EquipBg = xDate.EquipBg.gameObject.GetComponent<ItemBackground>();
                if (this.EquipBg == null)
                {
                    this.EquipBg = xDate.EquipBg.gameObject.AddComponent<ItemBackground>();
                }
            }
            if (xDate.EquipFrame != null)
            {
                this.EquipFrame = xDate.EquipFrame.gameObject.GetComponent<ItemFrame>();
                if (this.EquipFrame == null)
                {
                    this.EquipFrame = xDate.EquipFrame.gameObject.AddComponent<ItemFrame>();
                }
            }
            this.EquipDecoSprite = xDate.EquipDecoSprite;
            this.EquipFrag = xDate.EquipFrag;
            this.EquipFragCount = xDate.EquipFragCount;
            this.EquipNameLabel = xDate.EquipNameLabel;
            this.EmptyIndicatorObj = xDate.EmptyIndicatorObj;
        }
    }

    void Start()
    {
        // Draws whatever Equip held when the component starts, including the empty state when it
        // is null.
        SetData(equip);
    }

    public void SetData(PBViewEquip equip)
    {
        this.equip = equip;
        Refresh();
    }

    public void SetFragData(PBViewEquipFragment equipFrag)
    {
        this.equipFrag = equipFrag;

        if (equipFrag == null)
        {
            // A null fragment also resets the selected count to 0.
            EquipFragmentSelectCount = 0;
        }

        // Unlike SetData and SetArtifactData, this redraw waits until the next frame.
        this.ExecuteNextFrame(() =>
        {
            Refresh();
        });
    }

    public void SetArtifactData(PBViewHeroArtifact artifact)
    {
        this.artifact = artifact;
        Refresh();
    }

    public void Refresh()
    {
        // No setter clears the other two fields, so a slot that still holds equipment keeps
        // showing it after fragment or artifact data is set.
        if (equip != null)
        {
            EmptyIndicatorObj.SetActive(false);
            EquipIcon.gameObject.SetActive(true);

            config.PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);

            GlobalType type = (GlobalType)equip.gid;

            EquipIcon.SetIconType(type, 0);
            EquipBg.SetItemType(type, false);
            EquipFrame.SetItemType(type, false);

           // Only this branch sets the decoration sprite. The other branches leave whatever sprite
           // was there.
           EquipDecoSprite.spriteName = UIUtils.GetFrameDecorationForEquip(conf.quality, 0);

            EquipNameLabel.text = type.GetName();
            EquipNameLabel.color = UIUtils.GetQualityColor(conf.quality);

            EquipFrag.gameObject.SetActive(false);
            EquipFragCount.gameObject.SetActive(false);
        }
        else if (equipFrag != null)
        {
            EmptyIndicatorObj.SetActive(false);
            EquipIcon.gameObject.SetActive(true);

            var fragConf = App.Game.ConfigureMgr.GetEquipFragmentConf(equipFrag.gid);

            // A fragment's name colour comes from the quality of the equipment it maps to through
            // equipGid.
            var equipConf = App.Game.ConfigureMgr.GetEquipConf(fragConf.equipGid);

            GlobalType type = (GlobalType)(equipFrag.gid);
            EquipIcon.SetIconType(type, 0);
            EquipBg.SetItemType(type, false);
            EquipFrame.SetItemType(type, false);

            EquipNameLabel.text = type.GetName();

            EquipNameLabel.color = UIUtils.GetQualityColor(equipConf.quality);

            EquipFrag.gameObject.SetActive(true);
            EquipFragCount.gameObject.SetActive(true);
        }
        else if (artifact != null)
        {
            EmptyIndicatorObj.SetActive(false);
            EquipIcon.gameObject.SetActive(true);

            config.PBArtifactConf conf = App.Game.ConfigureMgr.GetArtifactConf(artifact.gid);

            GlobalType type = (GlobalType)artifact.gid;

            EquipIcon.SetIconType(type, 0);
            EquipBg.SetItemType(type, false);
            EquipFrame.SetItemType(type, false);

            EquipNameLabel.text = type.GetName();
            EquipNameLabel.color = UIUtils.GetQualityColor(conf.quality);

            EquipFrag.gameObject.SetActive(false);

            EquipFragCount.gameObject.SetActive(false);
        }
        else
        {
            // Only the marker and the icon change here. The name, background, frame and fragment
            // widgets keep their previous state.
            EmptyIndicatorObj.SetActive(true);
            EquipIcon.gameObject.SetActive(false);
        }
    }
}
