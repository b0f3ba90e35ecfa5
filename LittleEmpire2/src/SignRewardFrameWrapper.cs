/*
 * Builds one grid row per rule of a sign-in activity config, either the regular set or the VIP
 * set. Each build clears earlier rows, clones the SignItem template into Grid, asks the grid to
 * reposition, then resets the scroll view found on the grid's parent.
 */
using System.Collections.Generic;
using UnityEngine;

using userconfigs;

using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;

public class SignRewardFrameWrapper : MonoBehaviour
{
		public UILabel SignCount;

		public GameObject Grid;

		public GameObject SignItem;

		/// <summary>
		/// Maps each row's 0-based rule position to its cloned object. It is emptied before each
		/// rebuild, so keys never clash.
		/// </summary>
		public Dictionary<int, GameObject> SignObjs = new Dictionary<int, GameObject>();

		void Awake()
		{
			XDataSignRewardFrameWrapper wrapper = this.GetComponent<XDataSignRewardFrameWrapper>() as XDataSignRewardFrameWrapper;

			if (wrapper != null)
			{
				base.enabled = wrapper.enabled;

				this.SignCount = wrapper.SignCount;

				this.Grid = wrapper.Grid;

				this.SignItem = wrapper.SignItem;
			}
		}
		// Use this for initialization
		void Start()
		{

		}
		
		// Update is called once per frame
		void Update()
		{

		}

		/// <summary>
		/// Destroys the clones, then clears the map so that the next build can reuse keys from 0.
		/// </summary>
		void ClearSignRewardItems()
		{
			if (this.SignObjs.Count == 0) {
				return;
			}

			foreach (GameObject go in this.SignObjs.Values)
			{
				GameObject.Destroy(go);
			}
			this.SignObjs.Clear();
		}

		void InitSignRewardItems()
		{
			this.ClearSignRewardItems();

			DataSysUser userDataSys = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);

			PBActivityConf pbActivityConf = userDataSys.GetActivityConf(1023);

			// With no activity config, it returns after clearing, which leaves the grid empty.
			if (pbActivityConf == null) {
				return;
			}
	
			int count = 0;
			foreach (PBActivityRuleConf rule in pbActivityConf.rules)
			{
				// The template is cloned and activated, and its local position and scale are reset
				// under Grid, so the grid layout alone places it.
				GameObject rewardObject = Instantiate(this.SignItem) as GameObject;

				rewardObject.SetActive(true);

				rewardObject.transform.parent = this.Grid.transform;

				rewardObject.transform.localPosition = Vector3.zero;

				rewardObject.transform.localScale = Vector3.one;

				this.SignObjs.Add(count, rewardObject);

				count++;
			}

			this.Grid.GetComponent<UIGrid>().repositionNow = true;
			// The scroll view is expected on the grid's parent object.
			UIScrollView scrollView = this.Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
			scrollView.ResetPosition();
		}

		void InitVipSignRewardItems()
		{
			this.ClearSignRewardItems();

			DataSysUser userDataSys = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);

			PBActivityConf pbActivityConf = userDataSys.GetActivityConf(1024);

			// With no VIP activity config, it returns after clearing, which leaves the grid empty.
			if (pbActivityConf == null) {
				return;
			}

			int count = 0;
			foreach (PBActivityRuleConf rule in pbActivityConf.rules)
			{
				GameObject rewardObject = Instantiate(this.SignItem) as GameObject;

				rewardObject.SetActive(true);

				rewardObject.transform.parent = this.Grid.transform;

				rewardObject.transform.localPosition = Vector3.zero;

				rewardObject.transform.localScale = Vector3.one;

				this.SignObjs.Add(count, rewardObject);

				count++;
			}

			this.Grid.GetComponent<UIGrid>().repositionNow = true;
			UIScrollView scrollView = this.Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
			scrollView.ResetPosition();
		}
}
