/*
 * Holds serialized widget references that AdventureLevelInfoFrameWrapper.Awake copies into its own
 * fields when both sit on one GameObject; it contains no logic.
 */
using UnityEngine;

public class XDataAdventureLevelInfoFrameWrapper : MonoBehaviour
{

    public UILabel ChallengeCountLabel;
    public UILabel EXLabel;
    public UIButton FightButton;
    public UILabel Goldlabel;
    public UILabel LevelLabel;
    public UILabel NoDropLabel;

    /// <summary>
    /// Awake uses this object to find or add the AdventureHeroAvatar template.
    /// </summary>
    public AdventureHeroAvatarWrapper HeroAvatar;
    public UIGrid HeroAvatarGrid;

    public GameObject FirstFullStarReward;
    public GameObject FirstFullStarRewardText;
    public UILabel StaminaLabel;

    public GameObject SweepButtonObj;
    public UILabel SweepItemLabel;
    public UILabel SweepLabel;
    public GameObject SweepOnceButtonObj;

    public GameObject RewardGrid;
    public GameObject RewardItem;
}
