/*
 * Holds the alliance battle report detail frame's four scroll view pools, two tables and four
 * toggles as public Inspector fields. Awake registers the GameObject with CodeUpdateManager.
 */
using UnityEngine;

public class XDataAllianceBattleReportDetailFrameWrapper : MonoBehaviour
{
    public GameObject GoAllianceBattleInfo;
    /// <summary>
    /// There are four UIScrollViewPool fields, and their names match the four UIToggle fields
    /// below.
    /// </summary>
    public UIScrollViewPool ScrollData;
    public UIScrollViewPool ScrollEvents;
    public UIScrollViewPool ScrollOwn;
    public UIScrollViewPool ScrollFoe;
    public UITable TableData;
    public UITable TableEvents;
    public UIToggle ToggleAllianceData;
    public UIToggle ToggleAllianceEvent;
    public UIToggle ToggleAllianceOwn;
    public UIToggle ToggleAllianceFoe;

    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
