/*
 * Name, description, left count, diamond, gold, total gold and times labels for a goldfinger info
 * frame; Awake registers the game object with CodeUpdateManager.
 */
using UnityEngine;

public class XDataGoldfingerInfoFrameWapper : MonoBehaviour
{
    public UILabel Name;

    public UILabel Desc;

    public UILabel LeftCount;

    public UILabel DiamondNum;

    public UILabel GoldNum;

    public UILabel TotalGoldNum;

    public UILabel GoldTimes;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
