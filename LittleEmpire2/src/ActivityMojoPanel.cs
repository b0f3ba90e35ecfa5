/*
 * Holds the two tables and the scroll view of a claimable-activity list; Awake replaces them, and
 * the enabled flag, with those on XDataActivityMojoPanel when that component is present.
 */
using UnityEngine;

/// <summary>
/// 可领取活动列表
/// </summary>
public class ActivityMojoPanel : MonoBehaviour
{
    public UITable TablePanel;
    public UITable TableDesc;
    public UIScrollView ScrollView;

    void Awake()
    {
        XDataActivityMojoPanel UiData = GetComponent<XDataActivityMojoPanel>();
        if (UiData != null)
        {
            this.enabled = UiData.enabled;
            this.TablePanel = UiData.TablePanel;
            this.TableDesc = UiData.TableDesc;
            this.ScrollView = UiData.ScrollView;
        }
    }
}
