/*
 * Holds references to one tower raid cell's hero root, selection marker, stage, stairs, tweener
 * and level label. Awake replaces them, and the enabled flag, with those of an
 * XDataTowerRaidConfDataItem on the same object when it exists.
 */
using UnityEngine;

public class TowerRaidConfDataItem : MonoBehaviour
{
    public GameObject GoHeroRoot;

    public GameObject GoOnSelect;

    public GameObject GoStage;

    public GameObject GoStairs;

    public GameObject GoTweener;

    public UILabel LabLevel;

    public TowerRaidConfDataItem()
    {
    }

    private void Awake()
    {
        XDataTowerRaidConfDataItem tmpData = this.GetComponent<XDataTowerRaidConfDataItem>();
        if (tmpData != null)
        {
            this.enabled = tmpData.enabled;
            this.GoHeroRoot = tmpData.GoHeroRoot;
            this.GoOnSelect = tmpData.GoOnSelect;
            this.GoStage = tmpData.GoStage;
            this.GoStairs = tmpData.GoStairs;
            this.GoTweener = tmpData.GoTweener;
            this.LabLevel = tmpData.LabLevel;
        }
    }
}
