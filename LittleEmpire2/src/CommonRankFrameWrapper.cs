/*
 * Shows a ranking list whose content comes from an ICommonRankFrameProvider. InitUI passes the
 * provider's rank array to an infinite-list populator on ListObj, sets the title, and lets the
 * provider fill the top-left and top-right label/value pairs. OnCloseUI deactivates the frame.
 * Awake replaces the references with those on an XDataCommonRankFrameWrapper component, when
 * present.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2;

public class CommonRankFrameWrapper : MonoBehaviour
{
    public UILabel TitleLabel;
    public UILabel TopLeftLabel;
    public UILabel TopLeftValue;
    public UILabel TopRightLabel;
    public UILabel TopRightValue;
    public GameObject ListObj;

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// The provider decides both the rows and the text of the header labels; this method only
    /// passes the target widgets to it.
    /// </summary>
    public void InitUI(ICommonRankFrameProvider provider)
    {
        var rankArray = provider.GetRankDataArray();
        ListObj.GetComponent<LittleEmpire2.Base.InfiniteList.InfiniteListPopulator>()
               .InitTableView(rankArray, 0);

        TitleLabel.text = provider.GetRankTitle();
        provider.InitTopLeftLabel(TopLeftLabel, TopLeftValue);
        provider.InitTopRightLabel(TopRightLabel, TopRightValue);
    }

    public void OnCloseUI()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.CommonRankFrame, false);
    }


    private void Awake()
    {
        XDataCommonRankFrameWrapper prefabAccessPoints = GetComponent<XDataCommonRankFrameWrapper>();
        if (prefabAccessPoints != null)
        {
            this.enabled = prefabAccessPoints.enabled;
            this.TitleLabel = prefabAccessPoints.TitleLabel;
            this.TopLeftLabel = prefabAccessPoints.TopLeftLabel;
            this.TopLeftValue = prefabAccessPoints.TopLeftValue;
            this.TopRightLabel = prefabAccessPoints.TopRightLabel;
            this.TopRightValue = prefabAccessPoints.TopRightValue;
            this.ListObj = prefabAccessPoints.ListObj;
        }
    }
}
