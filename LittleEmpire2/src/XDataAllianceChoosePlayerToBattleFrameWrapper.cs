using LittleEmpire2.Base.InfiniteList;
using UnityEngine;

/// <summary>
/// Frame for choosing a player to send into battle. It binds by class name in Awake.
/// </summary>
public class XDataAllianceChoosePlayerToBattleFrameWrapper : MonoBehaviour
{
    public UILabel PlayerCount;

    public XDataInfiniteListPopulator listPopulator;

    #region FrameMethod

    // Use this for initialization
    void Start()
    {
    }

    #endregion

    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
