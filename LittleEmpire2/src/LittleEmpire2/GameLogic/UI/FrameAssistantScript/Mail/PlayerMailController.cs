/*
 * Drives the player mail tab. It takes MailController.PlayerMailItems, drops those removed from
 * their source folder, orders the rest newest ID first and shows them through an
 * InfiniteListPopulator, with an empty hint when nothing remains. Awake copies the hint reference
 * and finds the populator. Start does the first fill and subscribes to MailController.Changed, and
 * OnDestroy unsubscribes. After Start, mail changes refresh the tab while it is active, and each
 * re-enable refreshes it too.
 */
using System;
using LittleEmpire2.GameLogic.Controller;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail
{
    public class PlayerMailController : MonoBehaviour
    {
        public GameObject NoMailIndicator;

        InfiniteListPopulator listPopulator;
        /// <summary>
        /// Row count of the previous fill; a value of 0 also forces a rebuild, so the first fill
        /// and any fill after an empty list go through InitTableView.
        /// </summary>
        int previousItemCount = 0;

        /// <summary>
        /// OnEnable runs before Start on the first activation; this flag leaves the first fill to
        /// Start alone.
        /// </summary>
        bool started = false;

        void Awake()
        {
            CopyField();
        }

        // Use this for initialization
        void Start()
        {
            started = true;

            RefreshData();
            RefreshNoMailIndicatorState();

            MailController.Instance.Changed += OnMailChanged;
        }

        void CopyField()
        {
            var xData = GetComponent<XDataPlayerMailController>();
            if (xData != null)
            {
                enabled = xData.enabled;
                NoMailIndicator = xData.NoMailIndicator;
            }

            listPopulator = GetComponent<InfiniteListPopulator>();
        }

        void OnMailChanged(object sender, EventArgs e)
        {
            // Changes that arrive while the tab is hidden are skipped, and OnEnable catches up
            // when the tab is shown again.
            if (gameObject.activeInHierarchy)
            {
                RefreshData();
                RefreshNoMailIndicatorState();
            }
        }

        void RefreshData()
        {
            if (listPopulator == null)
            {
                CopyField();
            }

            List<MailItem> items = MailController.Instance.PlayerMailItems;
            // FindAll builds a new list, and that copy is what gets sorted, so PlayerMailItems
            // keeps its own order.
            var filteredItems = items.FindAll((e) => !e.IsRemovedFromSourceFolder).ToList();
            // Descending ID order: mails with IDs 1, 9, 4 become 9, 4, 1.
            filteredItems.Sort((lhs, rhs) => lhs.ID < rhs.ID ? 1 : lhs.ID == rhs.ID ? 0 : -1);

            ArrayList itemList = new ArrayList();
            foreach (var item in filteredItems)
            {
                itemList.Add(item);
            }

            if (previousItemCount != itemList.Count || previousItemCount == 0)
            {
                listPopulator.InitTableView(itemList);
            }
            else
            {
                for (int i = 0; i < itemList.Count; ++i)
                {
                    listPopulator.RefreshItem(itemList[i], i);
                }
            }
            previousItemCount = itemList.Count;
        }

        void RefreshNoMailIndicatorState()
        {
            // The filter matches RefreshData, so the hint appears exactly when the list has no
            // rows.
            var playerMailItems = MailController.Instance.PlayerMailItems.FindAll((MailItem e) => !e.IsRemovedFromSourceFolder);
            var count = playerMailItems.Count;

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

        void OnDestroy()
        {
            MailController.Instance.Changed -= OnMailChanged;
        }
    }
}
