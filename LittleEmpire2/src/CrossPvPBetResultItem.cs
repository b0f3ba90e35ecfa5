/*
 * Renders one bet record of the cross-server PvP final stage: both players, their bet amounts, win
 * and loss markers, and an optional round title with total bet and bonus. InitUI sets the players
 * and markers, and ShowTitle adds the header and adjusts ResultIcon. ResultIcon is touched by both
 * methods, so calling InitUI after ShowTitle would switch the icon back on for a fought match even
 * when ShowTitle hid it.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using view;
using rpc;

public class CrossPvPBetResultItem : MonoBehaviour
{
    public GameObject TitleObj;
    public UILabel RoundLabel;
    public UILabel BetCoin;
    public UILabel BonusCoin;

    public GameObject LeftPlayer;
    public UILabel LeftBetNum;
    public GameObject LeftWin;
    public GameObject LeftLost;

    public GameObject RightPlayer;
    public UILabel RightBetNum;
    public GameObject RightWin;
    public GameObject RightLose;

    public UISprite ResultIcon;

	// Use this for initialization
	void Start () {
	
	}

    public void InitUI(view.PBViewForwardBattleBetInfo info)
    {
        LeftPlayer.GetComponent<CrossPvPFinalStagePlayer>().InitUI(
                info.leftUserIcon, info.leftName, info.leftServer, info.leftDestinyLevel);
        LeftBetNum.text = info.leftBetGold.ToString();

        RightPlayer.GetComponent<CrossPvPFinalStagePlayer>().InitUI(
                info.rightUserIcon, info.rightName, info.rightServer, info.rightDestinyLevel);
        RightBetNum.text = info.rightBetGold.ToString();

        // Once fought, the markers mirror each other. If leftWin is true, the left side shows the
        // win marker and the right side shows the lose marker, and the reverse otherwise.
        if (info.hasFighten)
        {
            LeftWin.SetActive(info.leftWin);
            LeftLost.SetActive(!info.leftWin);

            RightWin.SetActive(!info.leftWin);
            RightLose.SetActive(info.leftWin);
        }
        else
        {
            // An unfought match hides all four markers.
            LeftWin.SetActive(false);
            LeftLost.SetActive(false);

            RightWin.SetActive(false);
            RightLose.SetActive(false);
        }

        // ResultIcon is shown only for matches that have been fought.
        ResultIcon.gameObject.SetActive(info.hasFighten);
    }

    public void ShowTitle(int round, int betsum, int winsum)
    {
        TitleObj.SetActive(true);
        // The round number offsets a text id, so round 3 looks up "text_2455".
        string textid = string.Format("text_{0}", 2452 + round);
        RoundLabel.text = MultilanguageMgr.GetMutiText(textid);
        BetCoin.text = betsum.ToString();
        BonusCoin.text = winsum.ToString();
        // When the bonus exceeds the bet, the icon turns red and is flipped 180 degrees around X.
        // For example, a bet of 100 and a bonus of 150 takes this branch. Equal sums hide the
        // icon, and a larger bet leaves it untouched.
        if (betsum < winsum)
        {
            ResultIcon.color = new Color(250.0f / 255.0f, 0 / 255.0f, 0 / 255.0f);
            ResultIcon.transform.localEulerAngles = new Vector3(180.0f, 0, 0);
        }
        else if (betsum == winsum)
        {
            ResultIcon.gameObject.SetActive(false);
        }
    }

    void Awake()
    {
        XDataCrossPvPBetResultItem XData = GetComponent<XDataCrossPvPBetResultItem>();

        if (XData != null)
        {
            enabled = XData.enabled;
            TitleObj = XData.TitleObj;
            RoundLabel = XData.RoundLabel;
            BetCoin = XData.BetCoin;
            BonusCoin = XData.BonusCoin;
            LeftPlayer = XData.LeftPlayer;
            LeftBetNum = XData.LeftBetNum;
            LeftWin = XData.LeftWin;
            LeftLost = XData.LeftLost;
            RightPlayer = XData.RightPlayer;
            RightBetNum = XData.RightBetNum;
            RightWin = XData.RightWin;
            RightLose = XData.RightLose;
            ResultIcon = XData.ResultIcon;
        }
    }
}
