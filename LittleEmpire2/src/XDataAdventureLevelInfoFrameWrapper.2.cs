/*
 * Holds references to the labels, buttons, avatar grid and reward templates of an adventure level
 * info frame. The fields are public, so Unity serializes them and they can be assigned in the
 * Inspector. Its only behaviour is Awake, which registers this GameObject with the
 * CodeUpdateManager singleton under the runtime class name.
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
    public UILabel StaminaLabel;

    public UILabel SweepItemLabel;
    public UILabel SweepLabel;

    public GameObject FirstFullStarReward;
    public GameObject FirstFullStarRewardText;
    public GameObject SweepButtonObj;
    public GameObject SweepOnceButtonObj;

    public XDataAdventureHeroAvatar HeroAvatar;
    public UIGrid HeroAvatarGrid;
    public GameObject RewardGrid;
    public GameObject RewardItem;

    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
