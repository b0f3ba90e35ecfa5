/*
 * Holds Inspector-assigned references for an account login frame: account and password inputs, a
 * description label, and close, change-password and register-hint objects. Awake registers it with
 * the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataAccountLoginFrameWapper : MonoBehaviour
{

    #region var
    public UIInput Account;
    public UIInput input;
    public UILabel accountDesc;
    public GameObject PasswordObject;
    public GameObject PasswordObject2;
    public GameObject Close;
    public GameObject ChangPassWord;
    public GameObject RegisterHint;
    #endregion

    #region mono
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {
    }
    #endregion
}
