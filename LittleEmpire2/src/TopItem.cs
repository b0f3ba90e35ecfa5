/*
 * Fills one leaderboard row from a TopListItemInfo and wires its layout button. Awake copies
 * widget references from an XDataTopItem when present, and InitTopItemInfo then writes level, name
 * and score and styles the row by rank.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine; 

public class TopItem : MonoBehaviour 
{
    public TopListItemInfo Info;
    public UISprite NoFirst;
    public UILabel LabRank;
    public UILabel LabLevel;
    public UILabel LabName;
    public UILabel LabScore;
    public UISprite Back;
    public UIButton BtnViewLayout;

    private void InitTopItemInfo(TopListItemInfo In)
    {
        Info = In;
        // Level is stored zero-based, so level 0 shows as "Lv 1".
        LabLevel.text = "Lv " + (In.TopItem.level + 1).ToString();
        LabName.text = In.TopItem.name;
        LabScore.text = In.TopItem.score.ToString();
        LabRank.text = string.Empty;
        // Ranks are zero-based too. Ranks 0 to 2 get a top-three sprite and a background of about
        // (1, 0.98, 0.78). Rank 3 and beyond shows the number rank + 1, so rank 3 reads "4", and
        // the sprite is disabled.
        if (In.TopItem.rank == 0)
        {
            NoFirst.spriteName = "ui_panel_icon_top1";
            Back.color = new UnityEngine.Color(255f / 255, 250f / 255, 200f / 255);
        }
        else if (In.TopItem.rank == 1)
        {
            NoFirst.spriteName = "ui_panel_icon_top2";
            Back.color = new UnityEngine.Color(255f / 255, 250f / 255, 200f / 255);
        }
        else if (In.TopItem.rank == 2)
        {
            NoFirst.spriteName = "ui_panel_icon_top3";
            Back.color = new UnityEngine.Color(255f / 255, 250f / 255, 200f / 255);
        }
        else
        {
            LabRank.text = (In.TopItem.rank + 1).ToString();
            NoFirst.enabled = false;
        }
        // The handler reads Info at click time and records the rank on HeroToBattleFrame before
        // requesting that entry's army layout.
        UIEventListener.Get(BtnViewLayout.gameObject).onClick = delegate(GameObject go)
            {
                HeroToBattleFrame.Instance.PVPRankId = Info.TopItem.rank;
                Http_HeroManagemnet_Sender.VisitArmyLayout(Info.TopItem.id,true);
            };
    }

    private void Awake()
    {
        XDataTopItem tmpData = GetComponent<XDataTopItem>();
        if (tmpData != null)
        {
            enabled = tmpData.enabled;
            NoFirst = tmpData.NoFirst;
            LabRank = tmpData.LabRank;
            LabLevel = tmpData.LabLevel;
            LabName = tmpData.LabName;
            LabScore = tmpData.LabScore;
            Back = tmpData.Back;
            BtnViewLayout = tmpData.BtnViewLayout;
        }
    }
}
