/*
 * Holds one list row: two loot buttons, level, name, probability and power labels, and opponent
 * icons, registering itself with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataLootListItem : MonoBehaviour
{
    public UnityEngine.GameObject BtnLoot;
    public UnityEngine.GameObject BtnLootOnce;

    public UILabel LabelLv;
    public UILabel LabelName;
    public UILabel LabelProbablity;
    public UILabel LabelPower;

    public XDataLotteryItem[] Opponents;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
