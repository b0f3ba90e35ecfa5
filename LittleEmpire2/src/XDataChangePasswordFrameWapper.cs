/*
 * Holds the account label and three password inputs. Awake binds its GameObject to
 * CodeUpdateManager under its class name.
 */
using UnityEngine;

public class XDataChangePasswordFrameWapper : MonoBehaviour
{
    public UILabel Account;
    public UIInput OldPassword;
    public UIInput Password;
    public UIInput PasswordRepeat;


    void Awake()
    {
        CodeUpdateManager.Instance.bind(this.GetType().Name, gameObject);

    }
    // Use this for initialization
    void Start()
    {
    }

    public void ChangePassword()
    {
    }
}
