/*
 * Shows the player's PVP ranking. InitRankItems reads the response that the entry wrapper's
 * OnMyCurrentRank stores on CrossPvpRankFrame.Instance. It fills in the player's score, grading
 * icon and rank band text, then builds one row per ranking item under Grid. Awake copies the UI
 * references from a sibling XDataCrossPvpRankFrameWrapper when one is attached.
 */
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using rpc;
using view;

public class CrossPvpRankFrameWrapper : MonoBehaviour {
    public UILabel CurScore;
    public UILabel CurRank;
    public UISprite CurSprite;
    public GameObject Grid;
    public GameObject RankItem;
    /// <summary>
    /// Rank rows keyed by their 1-based position; cleared and destroyed before every rebuild.
    /// </summary>
    public Dictionary<int, GameObject> ObjRanks = new Dictionary<int, GameObject>();
    // Use this for initialization

    void Start() {
    }

    // Update is called once per frame

    void Update() {
    }

    private void ClearRankItems() {
        if (ObjRanks.Count == 0) {
            return;
        }
        foreach (var item in ObjRanks.Values) {
            Destroy(item);
        }
        ObjRanks.Clear();
    }

    /// <summary>
    /// Maps a rank to a band text by thresholds: 15 falls in the first band, 20 in the second, 99
    /// in the third, 199 in the fourth, and 200 or more in the last.
    /// </summary>
    private string GetRankText(int Rank) {
        string text = string.Empty;
        if (Rank < 20) {
            text = MultilanguageMgr.GetMutiText("text_2534");
        } else if (Rank < 50) {
            text = MultilanguageMgr.GetMutiText("text_2535");
        } else if (Rank < 100) {
            text = MultilanguageMgr.GetMutiText("text_2536");
        } else if (Rank < 200) {
            text = MultilanguageMgr.GetMutiText("text_2537");
        } else {
            text = MultilanguageMgr.GetMutiText("text_2540");
        }
        return text;
    }

    private void InitRankItems() {
        CurScore.text = CrossPvpRankFrame.Instance.Response.myScore.ToString();
        CurSprite.spriteName = "Rank" + CrossPvpRankFrame.Instance.Response.myGrading.ToString();
        int rank = CrossPvpRankFrame.Instance.Response.mySmallGrading - 1;
        CurRank.text = GetRankText(CrossPvpRankFrame.Instance.Response.myRank);
        DataSysUser user = App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_USER) as DataSysUser;
        // Top-16 players get the "Rank6" sprite, overriding the "Rank" + myGrading name set above.
        if (user.ViewUser.forwardBattleUser.isTop16) {
            CurSprite.spriteName = "Rank6";
        }

        ClearRankItems();
        // Positions start at 1, so the first item in Response.items is passed to its row as
        // position 1.
        int index = 1;
        foreach (var item in CrossPvpRankFrame.Instance.Response.items) {
            GameObject go = GameObject.Instantiate(RankItem) as GameObject;
            go.SetActive(true);
            go.transform.parent = Grid.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            CrossPvpRankItem CrossPvpOppItem = go.GetComponent<CrossPvpRankItem>();
            CrossPvpOppItem.InitCrossPvpRankItem(item, index);
            ObjRanks[index] = go;
            ++index;
        }
    }

    void OnCrossPvpRankClose() {
        App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.CrossPvpRankFrame);
    }

    void Awake() {
        XDataCrossPvpRankFrameWrapper comp = this.GetComponent<XDataCrossPvpRankFrameWrapper>();
        if (comp != null) {
            this.enabled = comp.enabled;
            this.Grid = comp.Grid;
            this.RankItem = comp.RankItem;
            this.CurScore = comp.CurScore;
            this.CurRank = comp.CurRank;
            this.CurSprite = comp.CurSprite;
        }
    }
}
