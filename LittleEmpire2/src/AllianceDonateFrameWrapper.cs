/*
 * Backs the alliance donation panel: a confirm panel opened for gold or for mojo, an amount label,
 * and labels for current gold, mojo and donation. currentType records which currency the panel was
 * opened for, and MaxMyDonate reads it to fill in the whole balance of that currency.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using config;

public class AllianceDonateFrameWrapper : MonoBehaviour
{
	/// <summary>
	/// 98000001 selects gold and 98000002 selects mojo, as set by the two Open methods; the panel
	/// starts on gold.
	/// </summary>
	private int currentType = 98000001;

    [SerializeField]
    public UnityEngine.GameObject ConfirmPanel;
    [SerializeField]
    public UnityEngine.GameObject Number;
    [SerializeField]
    public UnityEngine.GameObject CurGold;
    [SerializeField]
    public UnityEngine.GameObject CurMojo;
    [SerializeField]
    public UnityEngine.GameObject CurDonate;




    void Awake()
    {
        XDataAllianceDonateFrameWrapper dataWrapper = GetComponent<XDataAllianceDonateFrameWrapper>();
        if (dataWrapper == null) return;

        this.enabled = dataWrapper.enabled;

        ConfirmPanel = dataWrapper.ConfirmPanel;
        Number = dataWrapper.Number;
        CurGold = dataWrapper.CurGold;
        CurMojo = dataWrapper.CurMojo;
        CurDonate = dataWrapper.CurDonate;

    }
    void Start()
    {
		Number.GetComponent<UILabel>().text = "1000";
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void CloseConfirmPanel()
    {
        ConfirmPanel.SetActive(false);

    }

	public void Donate()
	{
        int number = int.Parse(Number.GetComponent<UILabel>().text);
		DataSysUser data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
	}


	public void MaxMyDonate()
	{
        DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;

		// Any other currentType leaves the amount text unchanged.
		if (currentType == 98000002)
		{
			Number.GetComponent<UILabel>().text = user.ViewUser.mojo + "";

		}
		else if(currentType == 98000001)
		{
			Number.GetComponent<UILabel>().text = user.ViewUser.gold + "";

		}
	}

	public void OpenConfirmPanelByGold ()
    {
		// The type is set before the panel is shown so that a later MaxMyDonate uses the matching
		// balance.
		currentType = 98000001;
        ConfirmPanel.SetActive(true);
	}
	public void OpenConfirmPanelByMojo ()
	{
		currentType = 98000002;
		ConfirmPanel.SetActive(true);

	}

	void InitUI ()
    {
        DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;

        ConfirmPanel.SetActive(false);
	}

	public void SetContent(int gold, int mojo,int donate)
	{
		CurGold.GetComponent<UILabel> ().text = gold +"";
		CurMojo.GetComponent<UILabel> ().text = mojo +"";
		CurDonate.GetComponent<UILabel> ().text = donate +"";
	}

	public void AddMoreRes()
	{
        // int.Parse throws if the label text isn't a whole number. Adding the value to itself
        // doubles it, so 1000 becomes 2000, then 4000.
        int Cur = int.Parse(Number.GetComponent<UILabel>().text);
        Cur += Cur;
		Number.GetComponent<UILabel> ().text = Cur + "";
    }
}
