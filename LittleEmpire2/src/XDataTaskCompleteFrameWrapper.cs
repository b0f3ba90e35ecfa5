/*
 * Holds a numbered reward sprite and label for each of slots 1 to 7, with background and extra
 * icon sprites for slots 3 to 7 only, plus two arrays. Awake registers its GameObject with
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataTaskCompleteFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    public GameObject Desc;
    public UISprite RewardIcon1;
    public UILabel Reward1;
    public UISprite RewardIcon2;
    public UILabel Reward2;
    public UISprite RewardIcon3;
    public UILabel Reward3;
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
    /// Array lengths come from the inspector, and nothing here ties them to the seven numbered
    /// slots.
    /// </summary>
    public XDataLotteryItem[] ItemFrames;
    public XDataItemBackground[] ItemBackgrounds;
}
