/*
 * Holds both sides of a battle report: hero slots, names, levels, power ranks, result and avatar
 * sprites, plus gold, XP and message labels and the favorite and revenge icons. Awake binds the
 * GameObject to CodeUpdateManager. OnRevengeBtn, OnPlaybackBtn and OnRemoveBtn are public, so UI
 * event delegates can target them.
 */
using UnityEngine;

public class XDataBattleReportFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// The left and right hero arrays are independent; each length comes from the scene, and the
    /// two need not match.
    /// </summary>
    public XDataLotteryItem[] HeroesOnLeft;
    public XDataLotteryItem[] HeroesOnRight;

    public UILabel NameLeft;
    public UILabel NameRight;

    public UILabel LevelLeft;
    public UILabel LevelRight;

    public UILabel PowerRankLeft;
    public UILabel PowerRankRight;

    public UILabel GoldLabel;
    public UILabel XPLabel;
    public UILabel MessageLabel;

    public UISprite ResultIconLeft;
    public UISprite ResultIconRight;

    public UISprite AvatarIconLeft;
    public UISprite AvatarIconRight;

    public GameObject ScorePairObj;

    public Transform ResultLeftTrans;
    public Transform ResultRightTrans;

    public UISprite FavoriteIcon;

    public UISprite RevengeIcon;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {
    }

    public void OnRevengeBtn()
    {

    }

    public void OnPlaybackBtn()
    {

    }

    public void OnRemoveBtn()
    {

    }

}
