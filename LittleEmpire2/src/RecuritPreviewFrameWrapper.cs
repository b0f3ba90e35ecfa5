/*
 * Shows the rewards of two lottery levels, one behind each of a pair of toggles. ToggleCheck fills
 * the table of the active toggle using level 0 for Small and level 1 for Large. RefreshTable loads
 * that level's reward config, sorts the rewards, splits them into rows of six and passes the rows
 * to an InfiniteListPopulator. Awake copies the references and makes sure each populator's object
 * carries an InfiniteListPopulator component, adding one when it is missing.
 */
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using view;

using System;
using System.Collections;
using System.Collections.Generic;
    using LittleEmpire2.Base.InfiniteList;

    public class RecuritPreviewFrameWrapper : MonoBehaviour
    {
        public UIToggle Small;
        public UIToggle Large;
        public GameObject RewardGrid;
        public GameObject RewardGrid2;
        public GameObject RewardItem;
        private bool inited;

        public InfiniteListPopulator listPopulator1 = null;
        public InfiniteListPopulator listPopulator2 = null;

        void OnEnable()
        {
        }

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        public void ToggleCheck()
        {
            if (Small.value)
            {
                // A grid with no children counts as not yet filled. Once a grid has children,
                // switching back to its toggle does not rebuild it.
                if (RewardGrid.transform.childCount == 0)
                {
                    RefreshTable(RewardGrid, 0, listPopulator1);
                }
            }
            else if (Large.value)
            {
                if (RewardGrid2.transform.childCount == 0)
                {
                    RefreshTable(RewardGrid2, 1,listPopulator2);
                }
            }
        }

        public void RefreshTable(GameObject grid, int level, LittleEmpire2.Base.InfiniteList.InfiniteListPopulator populator)
        {
            var conf = App.Game.ConfigureMgr.GetLotteryRewardConf(level);
            List<PBViewReward> rewards = App.Game.ConfigureMgr.ConvertToViewReward(conf.rewards);
            // Sorts with DefaultComparator, so higher priority comes first and, within equal
            // priority, higher quality comes first.
            rewards.Sort(DefaultComparator);


            // Each element is a list of up to six rewards. For example, 14 rewards give rows of 6,
            // 6 and 2, and no rewards give an empty table.
            ArrayList ar = new ArrayList();
            for(int count = 0; count < rewards.Count; count += 6)
            {
                 List<PBViewReward> lst = new List<PBViewReward>();
                for(int index= count;index < rewards.Count && index < (count + 6);++index)
                {
                    lst.Add(rewards[index]);
                }
                if(lst.Count > 0)
                {
                    ar.Add(lst);
                }
            }

            populator.InitTableView(ar);
        }

        /// <summary>
        /// Returns 1 when lhs should come after rhs. For example, lhs (priority 2, quality 1)
        /// against rhs (priority 1, quality 5) returns -1, so lhs goes first. Equal priority and
        /// quality return 0, and List.Sort leaves the order of such ties unspecified.
        /// </summary>
        private int DefaultComparator(PBViewReward lhs, PBViewReward rhs)
        {
            if (lhs.GetPriority() == rhs.GetPriority() && lhs.GetQuality() == rhs.GetQuality())
            {
                return 0;
            }

            return lhs.GetPriority() < rhs.GetPriority() || (lhs.GetPriority() == rhs.GetPriority() && lhs.GetQuality() < rhs.GetQuality()) ? 1 : -1;
        }

        public void CloseUI()
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.RecuritPreviewFrame, false);
        }

        void Awake()
        {
			var dataScript = this.GetComponent<XDataRecuritPreviewFrameWrapper>();
            if (dataScript != null)
			{
				this.enabled = dataScript.enabled;
				Small = dataScript.Small;
				Large = dataScript.Large;
				RewardGrid = dataScript.RewardGrid;
				RewardGrid2 = dataScript.RewardGrid2;
				RewardItem = dataScript.RewardItem;
                // Uses the populator on the data script's object. If that object has none, one is
                // added, so the populator field is set whenever the data script provides an
                // object.
                if (dataScript.listPopulator1 != null)
                {
                    listPopulator1 = dataScript.listPopulator1.gameObject.GetComponent<InfiniteListPopulator>();
                    if (listPopulator1 == null)
                    {
                        listPopulator1 = dataScript.listPopulator1.gameObject.AddComponent<InfiniteListPopulator>();
                    }
                }

                if (dataScript.listPopulator2 != null)
                {
                    listPopulator2 = dataScript.listPopulator2.gameObject.GetComponent<InfiniteListPopulator>();
                    if (listPopulator2 == null)
                    {
                        listPopulator2 = dataScript.listPopulator2.gameObject.AddComponent<InfiniteListPopulator>();
                    }
                }
            }
        }
    }
