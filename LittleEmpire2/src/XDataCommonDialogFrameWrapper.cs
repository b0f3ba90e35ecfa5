/*
 * Reference holder for a general dialog: description, two action buttons and a close button, two
 * icon-value pairs, three button labels and a contents table. Awake binds it to CodeUpdateManager.
 */
using UnityEngine;
public class XDataCommonDialogFrameWrapper : MonoBehaviour
{
    public GameObject Desc;
    public GameObject Btn1;
    public GameObject Btn2;
    public GameObject BtnClose;

    public UISprite Icon1;
    public UISprite Icon2;

    public UILabel Value1;
    public UILabel Value2;

    public UILabel BtnLabel1;
    public UILabel BtnLabel2;
    public UILabel BtnLabel3;

    public UITable TableContents;
    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
}
