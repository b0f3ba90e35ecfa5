/*
 * Lists the remembered local accounts. OnEnable fetches the list populator. InitAccounts delays
 * RealRefresh by 0.02 s, which fills the list and then delays RefreshLayouts, whose
 * deactivate/activate cycle runs OnEnable again.
 */
using UnityEngine;
using System.Collections;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.DataSystem;

// 登录过的账号列表 界面
public class LoginedAccountListFrameWrapper : MonoBehaviour
{
	private InfiniteListPopulator listPopulator;

	void OnEnable()
	{
		listPopulator = gameObject.GetComponentInChildren<InfiniteListPopulator>();
	}

	private void InitAccounts()
	{
		this.Invoke("RealRefresh", 0.02f);
	}

	private void RealRefresh()
	{
		DataSysLocalAccount sysLogin = LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
		ArrayList lista = new ArrayList();
		foreach (view.PBViewUserAccount item in sysLogin.localAcounts.Values)
		{
			// Accounts with no last user name are left out of the list.
			if (string.IsNullOrEmpty(item.lastUserName))
			{
				continue;
			}
			lista.Add(item);
		}

		// Fills the table starting from the first entry.
		this.listPopulator.InitTableView (lista, 0);
		// this hack here for the IOS -- a NGUI bug!
		this.Invoke("RefreshLayouts", 0.02f);
	}

	private void RefreshLayouts()
	{
		this.gameObject.SetActive(false);
		this.gameObject.SetActive(true);
	}
}
