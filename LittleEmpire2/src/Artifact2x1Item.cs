/*
 * Lays out a row of three artifact list items side by side and fills them from an array pushed by
 * a list. Awake clones the template from XDataArtifact2x1Item three times and spaces the clones
 * evenly across this object's width. PushData then stores the array and shows one clone for each
 * leading non-null entry.
 */
using config;
using LittleEmpire2.Base.Util;
using UnityEngine;

// item2pack，field里的grid，和zoom中的列表
// 最能体现数据驱动设计的item
public class Artifact2x1Item : MonoBehaviour {
    private const int ColumnNum = 3;
    public GameObject artiItemobj;      //item列表

    private ArtifactListItem.ArtifactListItemData[] artifactItemDataSet;        // 3个

    private GameObject[] artiItems;

    private void Awake() {
        var xData = GetComponent<XDataArtifact2x1Item>();
        if (xData != null) {
            enabled = xData.enabled;
            artiItemobj = xData.artifactListItem;
            int containerWidth = gameObject.GetComponent<UIWidget>().width;
            int itemWidth = artiItemobj.GetComponent<UIWidget>().width;
            // The spare width is split into ColumnNum - 1 gaps. For example, a container of 600
            // and an item of 180 give (600 - 540) / 2 = 30.
            int padding = (containerWidth - itemWidth * ColumnNum) / (ColumnNum - 1);
            // This is the centre of the first item, with the container centred on 0. With the
            // numbers above it is -300 + 90 = -210, and the loop places items at -210, 0 and 210.
            int originX = -containerWidth / 2 + itemWidth / 2;      // localPosition

            artiItems = new GameObject[ColumnNum];
            for (int i = 0; i < ColumnNum; i++) {
                artiItems[i] = NGUITools.AddChild(gameObject, artiItemobj);
                artiItems[i].transform.localPosition = new Vector3(originX + i * (itemWidth + padding), 0, 0);
            }
        }
    }

    // 每次gameObject设置为active会首先引起执行该函数
    private void OnEnable() {
    }

    private void RefreshUI() {
        int i = 0;
        // Entries are shown in order up to the first null. That slot and every later one are
        // hidden, so entries after a gap are never shown.
        for (; i < artifactItemDataSet.Length; i++) {
            ArtifactListItem.ArtifactListItemData data = artifactItemDataSet[i];
            if (data != null) {
                artiItems[i].SetActive(true);
                artiItems[i].GetComponent<ArtifactListItem>().PushData(data);
            } else {
                break;
            }
        }

        for (; i < artiItems.Length; i++) {
            artiItems[i].gameObject.SetActive(false);
        }
    }

    public void PushData(object dataObj) {
        artifactItemDataSet = (ArtifactListItem.ArtifactListItemData[]) dataObj;

        RefreshUI();
    }
}
