/*
 * One fund reward row. FundActivityWarpper clones it and calls InitFundItem with the level, a
 * claim state of 0, 1 or 2 and the reward count, and SentFund requests that level's reward from
 * the server.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using view;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Sound;
using LittleEmpire2;

public class FundItem : MonoBehaviour
{
    public UILabel RewardMojo;
    public UILabel Lv;
    public GameObject Btn;
    public GameObject GotBtn;
    public GameObject LockBtn;

    //var
    private int FundIdx;
    private int Level;

    // Use this for initialization
    void Start()
    {

    }

    public void InitFundItem( int idx, int lv, int got, int reward )
    {
        FundIdx = idx;
        // Stored as lv - 1, the form kept in the activity's claimed-level array and the value sent
        // by SentFund.
        Level = lv - 1;
        SetBtnState( Btn, got );
        Lv.text = "LV" + lv.ToString();
        RewardMojo.text = reward.ToString();
    }

    /// <summary>
    /// 设置按钮状态
    /// State ： 0 ： 不可领取 1： 可领取 2： 已领取
    /// </summary>
    void SetBtnState( GameObject Btn, int State )
    {
        // State 0 shows the button with its collider off plus the lock, and 1 shows a clickable
        // claim button. Any other value hides the button and shows the claimed marker.
        if ( State == 0 )
        {
            Btn.SetActive( true );
            Btn.GetComponent<BoxCollider>().enabled = false;
            Btn.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText( "text_1015" );
            GotBtn.SetActive( false );
            LockBtn.SetActive( true );
        }
        else if ( State == 1 )
        {
            Btn.SetActive( true );
            Btn.GetComponent<BoxCollider>().enabled = true;
            Btn.GetComponentInChildren<UILabel>().text = MultilanguageMgr.GetMutiText( "text_494" );
            GotBtn.SetActive( false );
            LockBtn.SetActive( false );
        }
        else
        {
            Btn.SetActive( false );
            GotBtn.SetActive( true );
            LockBtn.SetActive( false );
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void SentFund()
    {
        DataSysUser dsUser = App.Game.DataSysMgr.GetDataSys( DataSysID.DS_USER )as DataSysUser;
        PBViewUserActivity viewUser = dsUser.GetActivity( 1010 ) ;
        // The row itself is not updated here. Without the 1010 activity no request is sent, but
        // the click sound still plays.
        if ( viewUser != null )
        {
            HttpShopSender.GetActivityRewardRequest( viewUser.activityId, Level );
        }

        App.SoundMgr.Play( AudioResources.clickbutton, false, false, 1.0f );
    }

	private void Awake()
	{
		// When XDataFundItem is present, the references and the enabled flag come from it.
		var xdata = GetComponent<XDataFundItem>();
		if(xdata != null)
		{
			this.enabled = xdata.enabled;
	RewardMojo = xdata.RewardMojo;
			Lv = xdata.Lv;
			Btn = xdata.Btn;
			GotBtn = xdata.GotBtn;
			LockBtn = xdata.LockBtn;
	}
	}
}
