/*
 * Keeps a scrolling list of system mail in step with MailController. Awake gathers component
 * references and subscribes to MailController's Changed event. Start, OnEnable and every change
 * that arrives while the object is active rebuild the rows and toggle NoMailIndicator. The rows
 * hold the mail not removed from the source folder, highest ID first. OnDestroy drops the
 * subscription.
 */
using System;
using LittleEmpire2.GameLogic.Controller;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using LittleEmpire2.Base.InfiniteList;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail
{
	public class SystemMailController : MonoBehaviour
	{
	    public GameObject NoMailIndicator;

	    private InfiniteListPopulator listPopulator;

	    /// <summary>
	    /// Row count from the last refresh, used to choose between rebuilding the whole table and
	    /// refreshing the rows in place.
	    /// </summary>
	    private int previousItemCount;

	    /// <summary>
	    /// Set once Start has run, so the OnEnable that Unity calls before Start on first
	    /// activation doesn't refresh a second time.
	    /// </summary>
	    private bool started;

	    void Awake()
	    {
	        this.CopyField();
            MailController.Instance.Changed += OnMailChanged;
	    }

	    /// <summary>
	    /// Takes the enabled state and NoMailIndicator from an XDataSystemMailController on the
	    /// same object when one exists; otherwise the inspector values stay. listPopulator is
	    /// fetched either way.
	    /// </summary>
	    private void CopyField()
	    {
	        XDataSystemMailController sysMailController = gameObject.GetComponent<XDataSystemMailController>();

            if(sysMailController != null)
            {
                enabled = sysMailController.enabled;
            
    	        NoMailIndicator = sysMailController.NoMailIndicator;
            }

	        listPopulator = gameObject.GetComponent<InfiniteListPopulator>();
	    }

        void Start()
        {
            this.RefreshData();
            this.RefreshNoMailIndicatorState();

            this.started = true;
        }

	    void OnDestroy()
	    {
	        MailController.Instance.Changed -= OnMailChanged;
	    }

        void OnMailChanged(object sender, EventArgs e)
        {
            // Changes that arrive while the object is hidden are skipped; OnEnable refreshes when
            // it is shown again.
            if (gameObject.activeInHierarchy)
            {
                this.RefreshData();
                this.RefreshNoMailIndicatorState();
            }
        }

        void RefreshData()
        {
            // RefreshData can run before Awake's lookup has found the populator, so it is fetched
            // again here.
            if (listPopulator == null)
            {
                this.CopyField();
            }

            List<MailItem> serverItems = MailController.Instance.SystemMailItems;
            List<MailItem> effectiveServerSystemMailItems = serverItems.FindAll(mail => !mail.IsRemovedFromSourceFolder).ToList();
            // Sorts in descending order of ID: IDs 3, 7, 5 become 7, 5, 3.
            effectiveServerSystemMailItems.Sort((lhs, rhs) => {
                return lhs.ID < rhs.ID ? 1 : (lhs.ID == rhs.ID ? 0 : -1);
            });

            ArrayList itemList = new ArrayList();

            foreach (MailItem entry in effectiveServerSystemMailItems)
            {
                itemList.Add(entry);
            }

            // A different count, or an empty previous list, rebuilds the table from index 0. With
            // the same count, for example 4 before and 4 now, rows 0 to 3 are refreshed in place
            // with their new mail.
            if (previousItemCount != itemList.Count || previousItemCount == 0)
            {
                listPopulator.InitTableView(itemList, 0);
            }
            else
            {
                for (int i = 0; i < itemList.Count; i++)
                {
                    listPopulator.RefreshItem(itemList[i], i);
                }
            }

            this.previousItemCount = itemList.Count;
        }

        void RefreshNoMailIndicatorState()
        {
            // Counts with the same removed-from-source filter as RefreshData, so the indicator
            // shows exactly when the list is empty.
            int count = MailController.Instance.SystemMailItems.FindAll(e => !e.IsRemovedFromSourceFolder).Count;
            this.NoMailIndicator.SetActive(count == 0);
        }

        void OnEnable()
        {
            if (this.started)
            {
                this.RefreshData();
                this.RefreshNoMailIndicatorState();
            }
        }
	}
}
