/*
 * Holds a UIInput, four UIButtons, three GameObjects and a UILabel from the inspector, and
 * registers its GameObject with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataUserCreateFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    public UIInput IpName;
    public UIButton BtnRandom;
    public UIButton BtnConfirm;
    public UnityEngine.GameObject GoUserMaleModel;
    public UnityEngine.GameObject GoUserFemaleModel;
    public UnityEngine.GameObject GoBtnConfirmEffect;
    public UIButton BtnUserFemale;
    public UIButton BtnUserMale;
    public UILabel LabTips;
}
