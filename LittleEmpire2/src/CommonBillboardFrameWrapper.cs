/*
 * Builds a notice list from CommonBillboardFrame.Instance.NoticeDic. Awake takes the table and
 * item template from an XDataCommonBillboardFrameWrapper component, when present. Start adds one
 * item per dictionary key, passing the key and its value to NoticeItem.SetText.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2;
using LittleEmpire2.UnityEx;

public class CommonBillboardFrameWrapper : MonoBehaviour
{
    public UITable Table;
    public GameObject GoPrefabNoticeItem;

    // Use this for initialization
    private void Awake()
    {
        XDataCommonBillboardFrameWrapper prefabAccessPoints = GetComponent<XDataCommonBillboardFrameWrapper>();
        if (prefabAccessPoints != null)
        {
            this.enabled = prefabAccessPoints.enabled;
            this.Table = prefabAccessPoints.Table;
            this.GoPrefabNoticeItem = prefabAccessPoints.GoPrefabNoticeItem;
        }
    }

    void Start()
    {
        // Clearing first means the table ends with exactly one row per dictionary entry.
        Table.gameObject.RemoveAllChildren();

        foreach (string key in CommonBillboardFrame.Instance.NoticeDic.Keys)
        {
            var go = GameObject.Instantiate(GoPrefabNoticeItem) as GameObject;
            var xGo = go.GetComponent<XDataNoticeItem>();
            xGo.gameObject.SetActive(true);
            xGo.GetComponent<NoticeItem>().SetText(key, CommonBillboardFrame.Instance.NoticeDic[key]);
            xGo.gameObject.AddToParent(Table.gameObject);
        }

        // repositionNow defers the layout to the table's next update instead of arranging the rows
        // right away.
        Table.repositionNow = true;
    }
}
