/*
 * Holds two matching sets of title, content and status labels, confirm buttons and tip objects
 * under one UITable, for a mobile fee charge activity frame. Awake registers it with
 * CodeUpdateManager by class name.
 */
using UnityEngine;

public class XDataActivityMobileFeeChargeFrameWrapper : MonoBehaviour
{
    #region var
    public UITable TabCtl;
    public UILabel LabTitle1;
    public UILabel LabTitle2;
    public UILabel LabContent1;
    public UILabel LabContent2;
    public UILabel LabStatus1;
    public UILabel LabStatus2;
    public GameObject BtnConfirm1;
    public GameObject BtnConfirm2;
    public GameObject LabTip1;
    public GameObject LabTip2;
    #endregion

    #region mono
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
