/*
 * Keeps the alliance list frame's item template, refresh and create buttons, tab table, two
 * toggles, search input and two list populators. Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;
public class XDataAllianceListFrameWrapper : MonoBehaviour
{

    public GameObject AllianceItem;
    public GameObject RefresButton;
    public GameObject CreateButton;
    public UITable TableTabs;
    public UIToggle AllianceListToggle;
    public UIToggle AllianceRankingToggle;
    public UIInput SreachAllianceName;
    /// <summary>
    /// There are two populators, and their names match the two toggles above.
    /// </summary>
    public XDataInfiniteListPopulator listPopulatorRandom;
    public XDataInfiniteListPopulator listPopulatorRank;
    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion

}
