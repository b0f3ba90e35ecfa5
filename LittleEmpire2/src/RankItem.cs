/*
 * Fills one leaderboard row from either loose values or a RankItemInfo object, and on request
 * opens the army layout of that row's user. The UI references are private and are set only in
 * Awake from a sibling XDataRankItem, so both InitRankItem overloads need that component.
 */
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;


    public class RankItemInfo
    {
        public string Name;
        public int Rank;
        public int Score;
        public long UserId;
        public int RuleType;
    }

    //带排行榜Item
    public class RankItem : MonoBehaviour
    {
        private UILabel Name;
        private UILabel Rank;
        private UILabel Score;
        private GameObject Icon;
        private GameObject TopRank;
        private long UserId;

        /// <summary>
        /// Static, so it holds the name from whichever row last called ViewUserInfo, shared by all
        /// rows.
        /// </summary>
        public static string ActivityRankName;


        /// <summary>
        /// This overload treats the rank as zero-based and shows it plus one, so 0 reads 1. It
        /// leaves the top-rank sprite, the icon and the user id untouched.
        /// </summary>
        public void InitRankItem(string Name, int Rank, int Score)
        {

            this.Name.text = Name;
            this.Rank.text = (Rank + 1).ToString();
            this.Score.text = Score.ToString();
        }

        /// <summary>
        /// Expects data to be a RankItemInfo; any other type makes the cast throw.
        /// </summary>
        private void InitiateByData(object data)
        {
            RankItemInfo itemInfo = (RankItemInfo)data;
            InitRankItem(itemInfo.Name,itemInfo.Rank,itemInfo.Score,itemInfo.UserId, itemInfo.RuleType);
        }

        public void InitRankItem(string Name, int Rank, int Score, long UserId, int RuleType)
        {
            this.Name.text = Name;
            // Unlike the three-argument overload, the rank is shown as given.
            this.Rank.text = Rank.ToString();
            this.Score.text = Score.ToString();
            this.UserId = UserId;

            // Ranks 1 to 3 replace the number with a sprite named by appending the rank, so 2
            // gives ui_panel_icon_top2.
            if (Rank == 1 || Rank == 2 || Rank == 3)
            {
                this.Rank.gameObject.SetActive(false);
                TopRank.SetActive(true);
                //图片资源长得不一样
                TopRank.GetComponent<UISprite>().spriteName = "ui_panel_icon_top" + Rank.ToString();
            }
            else
            {
                this.Rank.gameObject.SetActive(true);
                TopRank.SetActive(false);
            }

            switch (RuleType)
            {
                    //放文字
                case 1:
                    {
                        Icon.SetActive(false);
                        // Rule 1 shows the score as a level plus one, so 29 reads LV 30. Rules 2
                        // and 3 show the icon, and any other rule leaves it as it was.
                        this.Score.text = "LV " + (Score + 1).ToString();
                        break;
                    }
                    //放玩家头像
                case 2:
                    {
                        Icon.SetActive(true);
                        break;
                    }
                    //放联盟徽章
                case 3:
                    {
                        Icon.SetActive(true);
                        break;
                    }
                default:
                    break;
            }
        }

        public void ViewUserInfo()
        {
            ActivityRankName = Name.text;

            Http_HeroManagemnet_Sender.VisitArmyLayout(UserId, false);
        }

        private void Awake()
        {
            XDataRankItem _component;
            _component = base.GetComponent<XDataRankItem>();
            if (_component != null)
            {
                this.enabled = _component.enabled;
                this.Name = _component.Name;
                this.Rank = _component.Rank;
                this.Score = _component.Score;
                this.Icon = _component.Icon;
                this.TopRank = _component.TopRank;
            }
        }
    }
