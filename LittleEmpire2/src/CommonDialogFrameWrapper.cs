/*
 * Configures a general-purpose dialog through small methods that set the message, button layout,
 * icons, values and button labels. FillContentsByLine turns multi-line text into table rows,
 * chooses each row's layout by the number of tab-separated columns, and sorts the rows by their
 * numeric names. Start hides the network wait indicator and resets any child scroll view. Awake
 * replaces the references with those on an XDataCommonDialogFrameWrapper component, when present.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using System;

public class CommonDialogFrameWrapper : MonoBehaviour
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
    void Start()
    {
        UICommon.HideNetWait();
        UIScrollView scrollView = gameObject.GetComponentInChildren<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }

    void FillContent(string content)
    {
        Desc.GetComponent<UILabel>().text = content;
        TableContents.Reposition();
    }

    void FillContentsByLine(string lines)
    {
        // Both "\n" and "\r\n" line ends split lines. Empty lines are skipped but still use up
        // their index i, so row names can skip numbers.
        string[] saperator = { "\n", "\r\n" };
        string[] contents = lines.Split(saperator, StringSplitOptions.None);

        for (int i = 0; i < contents.Length; ++i)
        {
            if (contents[i].Length == 0)
                continue;

            string[] values = contents[i].Split(new string[] { "\t" }, StringSplitOptions.None);

            if (values.Length == 0)
                continue;

            GameObject oneContentObj = i == 0 ? Desc.gameObject : GameObject.Instantiate(Desc) as GameObject;
            
			//for single valued contents
            if (values.Length == 1)
            {
                UILabel label = oneContentObj.GetComponent<UILabel>();
                label.text = values[0];
            }

            //for two valued contents
            if (values.Length == 2)
            {
                UILabel label = oneContentObj.GetComponent<UILabel>();
                label.text = string.Empty;
                TypeValuePairItem item = oneContentObj.GetComponent<TypeValuePairItem>();
                item.LabType.text = values[0];
                item.LabValue.text = values[1];
                item.LabValue.width = label.width / 2;
                item.LabValue.overflowMethod = UILabel.Overflow.ResizeHeight;
                item.LabValue.pivot = UIWidget.Pivot.Right;
            }

            //for three valued contents
            if (values.Length == 3)
            {
                UILabel label = oneContentObj.GetComponent<UILabel>();
                label.text = string.Empty;
                TypeValuePairItem item = oneContentObj.GetComponent<TypeValuePairItem>();
                item.LabType.text = string.Empty;
                item.LabValue.text = values[1];

                if (MultilanguageMgr.CurrentLanguageID.Equals(MultilanguageMgr.LanguageID.tw) || MultilanguageMgr.CurrentLanguageID.Equals(MultilanguageMgr.LanguageID.zh_TW))
                {
                	item.LabValue.width = label.width / 2;
				}
				else
				{
					item.LabValue.width = Convert.ToInt32(label.width * 0.7f);
				}
                
                item.LabValue.overflowMethod = UILabel.Overflow.ResizeHeight;
                item.LabValue.pivot = UIWidget.Pivot.Left;
            }

            //用于战报
            if (values.Length == 4)
            {
                UILabel label = oneContentObj.GetComponent<UILabel>();
                label.text = string.Empty;
                TypeValuePairItem item = oneContentObj.GetComponent<TypeValuePairItem>();
                item.LabType.text = values[0];
                item.LabValue.text = string.Empty;
                item.LabType.width = label.width - 90;
                item.LabType.overflowMethod = UILabel.Overflow.ResizeHeight;
                item.LabType.pivot = UIWidget.Pivot.Left;
                item.LabType.transform.localPosition = new Vector3(-170f, 0f, 0f);
            }

            // The 1-based line index becomes the row name, which the custom sort below reads back.
            oneContentObj.name = (i + 1).ToString();

            oneContentObj.AddToParent(TableContents.gameObject);
        }

        //Set sorting method, only reposition by line counts
		TableContents.onCustomSort = (Transform x, Transform y) =>
		{
			if (x.name == null && y.name == null)
           	{
                return 0;
			}
			
			if (x.name == null)
           	{
                return -1;
			}
			
			if (y.name == null)
           	{
                return 1;
			}
			
			if (Convert.ToInt32(x.gameObject.name) > Convert.ToInt32(y.gameObject.name))
			{
				return 1;
			}
			else if (Convert.ToInt32(x.gameObject.name) == Convert.ToInt32(y.gameObject.name))
			{
				return 0;
			}
			else
			{
				return -1;
			}
		};
		
        TableContents.Reposition();
    }

    /// <summary>
    /// ELeft also disables Desc's type and value labels, while ERight and EMid only change the
    /// pivot.
    /// </summary>
    void SetContentTextStyle(CommonDialogFrameTextStyle style)
    {
        switch (style)
        {
            case CommonDialogFrameTextStyle.ELeft:
                Desc.GetComponent<UILabel>().pivot = UIWidget.Pivot.Left;
                Desc.GetComponent<TypeValuePairItem>().LabType.enabled = false;
                Desc.GetComponent<TypeValuePairItem>().LabValue.enabled = false;
                break;
            case CommonDialogFrameTextStyle.ERight:
                Desc.GetComponent<UILabel>().pivot = UIWidget.Pivot.Right;
                break;
            case CommonDialogFrameTextStyle.EMid:
                Desc.GetComponent<UILabel>().pivot = UIWidget.Pivot.Center;
                break;
        }
    }

    void ShowType(bool Normal)
    {
        if (Normal)
        {
            Btn1.SetActive(true);
            Btn2.SetActive(false);
        }
        else
        {
            Btn1.SetActive(false);
            Btn2.SetActive(true);
        }
    }

    /// <summary>
    /// ENormal shows Btn1, EDialog shows Btn2, EPrompt hides both and destroys Btn1, and ETip hides
    /// the close button and shows Btn1.
    /// </summary>
    void SetFacade(CommonDialogFrameStyle style)
    {
        switch (style)
        {
            case CommonDialogFrameStyle.ENormal:
                ShowType(true);
                break;
            case CommonDialogFrameStyle.EDialog:
                ShowType(false);
                break;
            case CommonDialogFrameStyle.EPrompt:
                Btn1.SetActive(false);
                Btn2.SetActive(false);
                Destroy(Btn1.gameObject);
                break;
            case CommonDialogFrameStyle.ETip:
                BtnClose.SetActive(false);
                ShowType(true);
                break;
        }
    }

    void SetIcon1(string icon1)
    {
        Icon1.spriteName = icon1;
    }

    void SetIcon2(string icon2)
    {
        Icon2.spriteName = icon2;
    }

    void SetValue1(string value1)
    {
        Value1.text = value1;
    }

    void SetValue2(string value2)
    {
        Value2.text = value2;
    }

    void SetLabel1(string btnLabel1)
    {
        BtnLabel1.text = btnLabel1;
    }

    void SetLabel2(string btnLabel2)
    {
        BtnLabel2.text = btnLabel2;
    }

    void SetLabel3(string btnLabel3)
    {
        BtnLabel3.text = btnLabel3;
    }

    private void Awake()
    {
        XDataCommonDialogFrameWrapper prefabAccessPoints = GetComponent<XDataCommonDialogFrameWrapper>();
        if (prefabAccessPoints != null)
        {
            this.enabled = prefabAccessPoints.enabled;
            this.Desc = prefabAccessPoints.Desc;
            this.Btn1 = prefabAccessPoints.Btn1;
            this.Btn2 = prefabAccessPoints.Btn2;
            this.BtnClose = prefabAccessPoints.BtnClose;
            this.Icon1 = prefabAccessPoints.Icon1;
            this.Icon2 = prefabAccessPoints.Icon2;
            this.Value1 = prefabAccessPoints.Value1;
            this.Value2 = prefabAccessPoints.Value2;
            this.BtnLabel1 = prefabAccessPoints.BtnLabel1;
            this.BtnLabel2 = prefabAccessPoints.BtnLabel2;
            this.BtnLabel3 = prefabAccessPoints.BtnLabel3;
            this.TableContents = prefabAccessPoints.TableContents;
        }
    }

}
