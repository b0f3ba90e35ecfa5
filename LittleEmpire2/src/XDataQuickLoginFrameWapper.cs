/*
 * Holds the login screen's account, name and server labels, version and notice labels, several
 * buttons and an enter collider, and registers with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataQuickLoginFrameWapper : MonoBehaviour
{
    public GameObject Account;

    public GameObject AccountLabel;
    public GameObject NameLabel;
    public GameObject ServerLabel;
    public GameObject SwitchAccountButton;
    public UILabel bundleVersion;
    public UILabel EditionOfficeNotice;
    public UILabel CopyrightNotice;
    public GameObject NewUserButton;
    public GameObject RegisterHint;
    public BoxCollider EnterBox;
    public GameObject GoogleLoginBtn;
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

    void Start()
    {
    }
}
