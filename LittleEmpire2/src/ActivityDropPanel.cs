/*
 * Lists the drop-activity rules as rows in a table. Awake first takes the scroll view, table and
 * row prefab from an attached XDataActivityDropPanel. Start then looks up the drop activity's
 * configuration in the user data system and fills one prefab copy per rule with text from that
 * rule's extra configuration.
 */
using UnityEngine;
using LittleEmpire2.UnityEx;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;

public class ActivityDropPanel : MonoBehaviour
{
    public UIScrollView ScrollViewCtl;
    public UITable TableCtl;
    public GameObject GoPrefabDropItem;

    void Awake()
    {
        var customData = GetComponent<XDataActivityDropPanel>();
        if (customData != null)
        {
            enabled = customData.enabled;
            ScrollViewCtl = customData.ScrollViewCtl;
            TableCtl = customData.TableCtl;
            GoPrefabDropItem = customData.GoPrefabDropItem;
        }
    }

    // Use this for initialization
    void Start()
    {
        var dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)GlobalType.ModUser);
        var activityConf = dataSysUser.GetActivityConf((int)GlobalType.ActivityDrop);

        // The table is cleared before the null check, so when the activity has no configuration
        // the table is left empty.
        TableCtl.gameObject.RemoveAllChildren();
        if (activityConf != null)
        {
            foreach (var rule in activityConf.rules)
            {
                // Each row is a fresh copy of the prefab, activated and parented under the table,
                // and then its labels are set from the rule.
                var goDropCtrl = (GameObject)GameObject.Instantiate(GoPrefabDropItem);
                var ctrlData = goDropCtrl.GetComponent<XDataActivityDropItem>();
                ctrlData.gameObject.SetActive(true);                
                ctrlData.gameObject.AddToParent(TableCtl.gameObject);

                ctrlData.GetComponent<ActivityDropItem>().LabTitle.text =
                    GameLogicUtil.GetExtraConfTitle(rule.extraConf);
                ctrlData.GetComponent<ActivityDropItem>().LabContent.text =
                    GameLogicUtil.GetExtraConfDesc(rule.extraConf);
            }
        }
    }
}
