/*
 * Drives the battle report tab. It merges attack and defense reports from MailController, drops
 * those removed from their source folder, orders the rest newest ID first and feeds them to an
 * InfiniteListPopulator, with an empty hint when nothing remains. Awake copies the fields from
 * XDataBattleReportController and subscribes to MailController.Changed, and OnDestroy
 * unsubscribes. Start does the first fill and resets the scroll position. After that, the list
 * refreshes on mail changes while the tab is active and on each re-enable.
 */
using System;
using LittleEmpire2.GameLogic.Controller;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail
{
    public class BattleReportController : MonoBehaviour
    {
        public GameObject ItemObject;
        public GameObject NoMailIndicator;
        public UIGrid ItemGrid;

        /// <summary>
        /// Row count of the last fill, which RefreshData uses to choose between a full rebuild and
        /// an in-place refresh.
        /// </summary>
        InfiniteListPopulator listPopulator;
        int previousItemCount = 0;

        /// <summary>
        /// Unity runs OnEnable before Start on the first activation; this flag keeps OnEnable from
        /// filling the list then, leaving the first fill to Start.
        /// </summary>
        bool started = false;

        // Use this for initialization
        void Awake()
        {
            CopyField();

            MailController.Instance.Changed += OnMailChanged;
        }

        // Use this for initialization
        void Start()
        {
            started = true;

            RefreshData();
            RefreshNoMailIndicatorState();

            UIScrollView scrollView = GetComponent<UIScrollView>();
            scrollView.ResetPosition();
        }

        void OnDestroy()
        {
            MailController.Instance.Changed -= OnMailChanged;
        }

        void CopyField()
        {
            var xData = GetComponent<XDataBattleReportController>();
            if (xData != null)
            {
                enabled = xData.enabled;
                ItemObject = xData.ItemObject;
                NoMailIndicator = xData.NoMailIndicator;
                ItemGrid = xData.ItemGrid;
            }

            listPopulator = GetComponent<InfiniteListPopulator>();
        }

        List<ReportItem> GetReportItems()
        {
            List<ReportItem> list = new List<ReportItem>();
            // Attack reports come before defense reports here, but RefreshData re-sorts by ID, so
            // this order never reaches the list.
            list.AddRange(MailController.Instance.AttackReportItems);
            list.AddRange(MailController.Instance.DefenseReportItems);
            return list;
        }

        void RefreshData()
        {
            if (listPopulator == null)
            {
                // A missing populator triggers another lookup of the fields before the list is
                // used.
                CopyField();
            }

            List<ReportItem> list = GetReportItems();
            var filteredItems = list.FindAll((e) => !e.IsRemovedFromSourceFolder).ToList();
            // Descending ID order: reports with IDs 3, 7, 5 come out as 7, 5, 3.
            filteredItems.Sort((lhs, rhs) => lhs.ID < rhs.ID ? 1 : lhs.ID == rhs.ID ? 0 : -1);

            // The sorted reports are copied into an ArrayList, the collection type handed to the
            // populator.
            ArrayList result = new ArrayList();
            foreach (var item in filteredItems)
            {
                result.Add(item);
            }

            // A change in count, or a previous count of 0, rebuilds the table; otherwise each row
            // is refreshed in place by index. With 4 rows before and 4 now, RefreshItem runs for
            // indices 0 to 3; with 0 before and 0 now, InitTableView runs on an empty list.
            if (previousItemCount != result.Count || previousItemCount == 0)
            {
                listPopulator.InitTableView(result);
            }
            else
            {
                for (int i = 0; i < result.Count; ++i)
                {
                    listPopulator.RefreshItem(result[i], i);
                }
            }
            previousItemCount = result.Count;
        }

        void OnMailChanged(object sender, EventArgs e)
        {
            // An inactive tab ignores the change; OnEnable rebuilds the list and the empty hint.
            if (gameObject.activeInHierarchy)
            {
                RefreshData();
                RefreshNoMailIndicatorState();
            }
        }

        void RefreshNoMailIndicatorState()
        {
            // The count uses the same filter as RefreshData, so the hint shows exactly when the
            // list has no rows.
            var count = GetReportItems().FindAll((ReportItem e) => !e.IsRemovedFromSourceFolder).Count;
            NoMailIndicator.SetActive(count == 0);
        }

        void OnEnable()
        {
            if (started)
            {
                RefreshData();
                RefreshNoMailIndicatorState();
            }
        }
    }
}
