/*
 * Holds four entry buttons and three indicator objects for the alliance entrance frame. Awake
 * registers the GameObject with the CodeUpdateManager singleton under its runtime type name.
 */
using UnityEngine;

public class XDataAllianceEntranceFrameWrapper : MonoBehaviour
{
    public UIButton BtnEntry1;
    public UIButton BtnEntry2;
    public UIButton BtnEntry3;
    public GameObject AllianceBattleIndicator;
    public GameObject GoIndictorAllianceNewApply;
    public UIButton BtnEntry4;
    public GameObject GoIndictorAllianceBoss;

    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
