/*
 * Drives the favorites tab. It collects every favorite item from MailController.AllItems, mails
 * and reports alike, orders them newest ID first and shows them through an InfiniteListPopulator,
 * with an empty hint when nothing is marked favorite. Awake copies the fields from
 * XDataFavoriteMailController. Start does the first fill and subscribes to MailController.Changed,
 * which OnDestroy unsubscribes. Later refreshes follow mail changes while the object is active in
 * the hierarchy, and each re-enable after Start.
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
    public class FavoriteMailController : MonoBehaviour
    {
        public GameObject MailItemObject;
        public GameObject ReportItemObject;
        public GameObject NoMailIndicator;
        public UIGrid ItemGrid;

        int previousItemCount = 0;
        InfiniteListPopulator listPopulator;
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
            var xData = GetComponent<XDataFavoriteMailController>();
            if (xData != null)
            {
                enabled = xData.enabled;
                MailItemObject = xData.MailItemObject;
                ReportItemObject = xData.ReportItemObject;
                NoMailIndicator = xData.NoMailIndicator;
                ItemGrid = xData.ItemGrid;
            }

            listPopulator = GetComponent<InfiniteListPopulator>();
        }

        void OnMailChanged(object sender, EventArgs e)
        {
            if (gameObject.activeInHierarchy)
            {
                RefreshData();
                RefreshNoMailIndicatorState();
            }
        }

        List<BaseItem> GetItems()
        {
            // Only IsFavorite decides membership; items flagged as removed from their source
            // folder are not filtered out here, unlike on the report and player mail tabs.
            return MailController.Instance.AllItems.Where((BaseItem baseItem) => { return baseItem.IsFavorite; }).ToList<BaseItem>();
        }

        void RefreshData()
        {
            if (listPopulator == null)
            {
                CopyField();
            }

            // ToList gives a fresh list, so sorting it leaves the order of MailController's own
            // collection untouched.
            List<BaseItem> items = GetItems().ToList<BaseItem>();
            // Descending ID order: favorites with IDs 10, 42, 17 show as 42, 17, 10.
            items.Sort((lhs, rhs) => lhs.ID < rhs.ID ? 1 : lhs.ID == rhs.ID ? 0 : -1);

            ArrayList itemList = new ArrayList();
            foreach (var item in items)
            {
                itemList.Add(item);
            }

            // A new count, or an empty previous fill, rebuilds the table; an equal non-zero count
            // refreshes the rows in place by index.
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
            // The count uses the same favorite filter as the list, so the hint shows exactly when
            // the list is empty.
            var count = GetItems().Count;
            NoMailIndicator.SetActive(count == 0);
        }

        void OnEnable()
        {
            if (started)
            {
                // The list is refreshed too, since changes made while hidden were skipped.
                RefreshNoMailIndicatorState();
                RefreshData();
            }
        }

        void OnDestroy()
        {
            MailController.Instance.Changed -= OnMailChanged;   
        }
    }
}
