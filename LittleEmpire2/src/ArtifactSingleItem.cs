/*
 * Shows one artifact card. InitiateByData casts its argument to ArtifactSingleItemData, keeps it
 * with the target hero id, and calls Refresh. Refresh fills in the name, skill text, icon and
 * quality, then hides every state marker and button and re-enables those matching Status. The
 * button handlers read the same data to open the enhance or synthesis frames.
 */
using UnityEngine;
using rpc;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;
using view;

public class ArtifactSingleItem : MonoBehaviour
{
    public UILabel NameLabel;
    public UILabel SkillDesc;
    public RichIconView Icon;
    public GameObject EquipedObj;
    public GameObject LockObj;
    public GameObject BlackObj;
    public UIGrid Buttons;
    public GameObject EquipButton;
    public GameObject UpgradeButton;
    public GameObject GetButton;

    public ArtifactSingleItemData artifactData;
    private long targetHeroID;

    void Start()
    {
        // Icon is looked up among the children at Start, replacing any inspector value; Awake does
        // not copy it from XData.
        Icon = GetComponentInChildren<RichIconView>();
    }

    void Update()
    {
    }

    void InitiateByData(object obj)
    {
        // A direct cast: a null argument passes through to the return below, while an object of
        // another type throws.
        artifactData = (ArtifactSingleItemData)obj;
        if (artifactData == null)
        {
            return;
        }
        targetHeroID = artifactData.targetHeroID;
        Refresh();

    }



    void Refresh()
    {
        if(gameObject == null)
        {
            return;
        }

        NameLabel.text = MultilanguageMgr.GetMutiText(artifactData.GetConfNameID());
        SkillDesc.text = artifactData.GetConfPassiveSkillInfoString();
        Icon.IconSprite.spriteName = artifactData.GetConfIconName();
        //hide level showing when locked
        if (artifactData.Status == ArtifactSingleItemData.StatusIdel)
        {
            Icon.LevelLabel.gameObject.SetActive(false);
        }
        else
        {
            Icon.LevelLabel.gameObject.SetActive(true);
            Icon.SetLevel(artifactData.GetLevel());
        }
        
        Icon.SetQuality(artifactData.GetConfQuality());
        EquipedObj.SetActive(false);
        LockObj.SetActive(false);
        BlackObj.SetActive(false);
        EquipButton.SetActive(false);
        GetButton.SetActive(false);
        UpgradeButton.SetActive(false);
        // Status decides the card. Idle shows the lock, the dark cover and the Get button, and
        // no-black shows the lock and Get without the cover. Can-active shows Equip with Upgrade
        // 58 units below it, and actived shows the equipped marker and Upgrade.
        switch (artifactData.Status)
        {
            case ArtifactSingleItemData.StatusIdel:
                LockObj.SetActive(true);
                BlackObj.SetActive(true);
                GetButton.SetActive(true);
                GetButton.transform.localPosition = Vector3.zero;
                break;
            case ArtifactSingleItemData.StatusCanActive:
                EquipButton.SetActive(true);
                EquipButton.transform.localPosition = Vector3.zero;
                UpgradeButton.SetActive(true);
                UpgradeButton.transform.localPosition = new Vector3(0, -58, 0);
                break;
            case ArtifactSingleItemData.StatusActived:
                EquipedObj.SetActive(true);
                UpgradeButton.SetActive(true);
                UpgradeButton.transform.localPosition = Vector3.zero;
                break;
            case ArtifactSingleItemData.StatusNoBlack:
                LockObj.SetActive(true);
                GetButton.SetActive(true);
                GetButton.transform.localPosition = Vector3.zero;
                break;
            default:
                break;

        }
    }

    public void OnEnhanceBtn()
    {
        // Idle artifacts cannot open the enhance frame.
        if (artifactData.Status == ArtifactSingleItemData.StatusIdel)
        {
            return;
        }
        PBArtifactConf conf = artifactData.ArtifactConf;

        ArtifactEnhanceFrame frame = (ArtifactEnhanceFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ArtifactEnhanceFrame);
        DataSysUser DataUser = App.Game.DataSysMgr.DataSysUser;

        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactEnhanceFrame);
    }

    public void OnWearBtn()
    {
        if (artifactData.Status == ArtifactSingleItemData.StatusActived)
        {
            return;
        }
    }

    public void OnFindBtn()
    {
        // The gid is stored in the static field before the synthesis frame is activated.
        ArtifactSynthesisFrameWrapper.currentCombineGid = artifactData.GetGid();
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactSynthesisFrame);
    }



    #region Prefab_Serialize
    void Awake()
    {

        // Replaces the serialized references, except Icon, with those of an attached
        // XDataArtifactSingleItem.
        XDataArtifactSingleItem XData = GetComponent<XDataArtifactSingleItem>();
        if (XData != null)
        {
            enabled = XData.enabled;
            NameLabel = XData.NameLabel;
            SkillDesc = XData.SkillDesc;
            EquipedObj = XData.EquipedObj;
            LockObj = XData.LockObj;
            BlackObj = XData.BlackObj;
            Buttons = XData.Buttons;
            EquipButton = XData.EquipButton;
            UpgradeButton = XData.UpgradeButton;
            GetButton = XData.GetButton;
        }
    }
    #endregion

}
