/*
 * Shows one sweep reward as an icon with frame, background, count label and optional type markers,
 * all filled in by SetData from a view.PBViewReward. The reward is kept so a click can show tips
 * for its type and level. Awake takes its references from an XDataAdventureSweepRewardItem on the
 * same object, and adds the icon, frame and background components to the referenced objects when
 * they are missing.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

public class AdventureSweepRewardItem : MonoBehaviour
{
    public ItemIcon RewardIcon;
    public ItemFrame FrameSprite;
    public ItemBackground BackgroundSprite;
    public UILabel RewardLabel;
    public GameObject SoulIndicatorObj;
    public GameObject EquipFragmentIndicatorObj;
    public GameObject ArtifactIndicatorObj;

    /// <summary>
    /// Null until SetData runs; OnClick reads it, so SetData must come first.
    /// </summary>
    view.PBViewReward reward;

    public void SetData(view.PBViewReward reward)
    {
        this.reward = reward;
        GlobalType type = (GlobalType)reward.type;
        this.RewardIcon.SetIconType(type, reward.level);
        this.RewardLabel.text = reward.count.ToString();
        this.FrameSprite.SetItemType(type);
        this.BackgroundSprite.SetItemType(type);

        // Each indicator is optional, and a null reference is skipped. An artifact fragment lights
        // both the fragment indicator and the artifact indicator.
        if (this.SoulIndicatorObj != null)
        {
            this.SoulIndicatorObj.SetActive(type.IsHeroSoul());
        }

        if (this.EquipFragmentIndicatorObj != null)
        {
            this.EquipFragmentIndicatorObj.SetActive(type.IsEquipFragment() || type.IsGemFragment() || type.IsArtifactFragment());
        }

        if (this.ArtifactIndicatorObj != null)
        {
            this.ArtifactIndicatorObj.SetActive(type.IsArtifact() || type.IsArtifactFragment());
        }

    }

    void OnClick()
    {
        UIUtils.OnIconClickShowTips(reward.type, reward.level);
    }

    void Awake()
    {
        var baseType = GetComponent<XDataAdventureSweepRewardItem>();
        if (baseType != null)
        {
            enabled = baseType.enabled;
            if (baseType.RewardIcon != null)
            {
                // Reuses the component already on the referenced object if there is one, else adds
                // it, so the field ends up holding the ItemIcon type.
                RewardIcon = baseType.RewardIcon.gameObject.GetComponent<ItemIcon>();
                if (RewardIcon == null)
                {
                    RewardIcon = baseType.RewardIcon.gameObject.AddComponent<ItemIcon>();
                }
            }
            if (baseType.FrameSprite != null)
            {
                FrameSprite = baseType.FrameSprite.gameObject.GetComponent<ItemFrame>();
                if (FrameSprite == null)
                {
                    FrameSprite = baseType.FrameSprite.gameObject.AddComponent<ItemFrame>();
                }
            }
            if (baseType.BackgroundSprite != null)
            {
                BackgroundSprite = baseType.BackgroundSprite.gameObject.GetComponent<ItemBackground>();
                if (BackgroundSprite == null)
                {
                    BackgroundSprite = baseType.BackgroundSprite.gameObject.AddComponent<ItemBackground>();
                }
            }
            RewardLabel = baseType.RewardLabel;
            SoulIndicatorObj = baseType.SoulIndicatorObj;
            EquipFragmentIndicatorObj = baseType.EquipFragmentIndicatorObj;
            ArtifactIndicatorObj = baseType.ArtifactIndicatorObj;
        }
    }
}
