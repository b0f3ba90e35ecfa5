/*
 * Builds the server selection screen from the local account data system. It creates a table of
 * server zone items from a prefab and hands a flat list of server entries to an
 * InfiniteListPopulator found under the server panel. Awake copies widget references from the
 * XDataServerSelectFrameWapper, and OnEnable, which Unity runs after Awake, then looks up the
 * populator, so InitServerList needs the frame enabled first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using rpc;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.InfiniteList;

public class ServerSelectFrameWapper : MonoBehaviour 
{
	public GameObject GoPanelServer;
	public GameObject GoPrefabServerZoneItem;
	public UITable TableServerZone;

	private InfiniteListPopulator listPopulatorServers;
	
	/// <summary>
	/// When the data component is present, its fields replace the inspector values.
	/// </summary>
	void Awake()
	{
		XDataServerSelectFrameWapper dataWrapper = GetComponent<XDataServerSelectFrameWapper>();
		
		if (dataWrapper != null)
		{
			this.enabled = dataWrapper.enabled;
			this.GoPanelServer = dataWrapper.GoPanelServer;
			this.GoPrefabServerZoneItem = dataWrapper.GoPrefabServerZoneItem;
			this.TableServerZone = dataWrapper.TableServerZone;
		}
		
		
	}

	void OnEnable() 
	{
		listPopulatorServers = GoPanelServer.GetComponentInChildren<InfiniteListPopulator>();
	}

	void InitServerTimeZone()
	{
		DataSysLocalAccount Data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
		ArrayList testDataList = new ArrayList();
		
		// The table starts with one title entry carrying null data, followed by one entry per zone
		// in the dictionary's enumeration order.
		ServerZoneItem serverZoneTitle = new ServerZoneItem(ServerZoneItemType.ServerZoneTitle,null);
		testDataList.Add(serverZoneTitle);
		
		foreach(int index in Data.zoneLists.Keys)
		{
			testDataList.Add(new ServerZoneItem(ServerZoneItemType.ServerZoneItem,Data.zoneLists[index]));
		}
		
		for (int i = 0; i < testDataList.Count; ++i)
		{
			var prefab = Object.Instantiate(GoPrefabServerZoneItem) as GameObject;
			var item = prefab.GetComponent<XDataServerTimeZoneItem>();
			
			item.gameObject.SetActive(true);
			item.gameObject.GetComponent<ServerTimeZoneItem>().InitiateByData(testDataList[i]);
			// Each instance is set up by ServerTimeZoneItem before being parented to the table;
			// repositionNow lets the table lay them out on a later update.
			item.gameObject.AddToParent(TableServerZone.gameObject, true);
		}
		
		TableServerZone.repositionNow = true;
	}

	void InitServerList()
	{
		DataSysLocalAccount Data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_LOCAL_ACCOUNT) as DataSysLocalAccount;
		ArrayList testDataList = new ArrayList();
		
		// Takes a snapshot of id, name and status for every server, in the dictionary's
		// enumeration order.
		List<ServerItem> cachedServerInfo = new List<ServerItem>();
		foreach(int serverId in Data.serverLists.Keys)
		{
			cachedServerInfo.Add(new ServerItem(serverId, Data.serverLists[serverId].name, Data.serverLists[serverId].status));
		}
		
		ServerListCombineItem serverListTitle = new ServerListCombineItem(1);
		testDataList.Add(serverListTitle);
		
		// Last-logged-in ids are matched against the snapshot, and ids with no matching server are
		// skipped; for example, ids 5 and 9 with only 5 known yield one row. Each row wraps a
		// single server.
		for(int i=0; i<Data.lastLoginedServers.Count; i++)
		{
			ServerListCombineItem lastLoginedItem = new ServerListCombineItem(0);
			List<ServerItem> serversLastCached = new List<ServerItem>();
			ServerItem serverInfo = cachedServerInfo.Find(e=> e.serverId == Data.lastLoginedServers[i]);
			if(serverInfo != null)
			{
				lastLoginedItem.itemList.Add(serverInfo);
				testDataList.Add(lastLoginedItem);
			}
		}
		
		ServerListCombineItem serverListTitle2 = new ServerListCombineItem(2);
		testDataList.Add(serverListTitle2);
		
		for (int i = 0; i < cachedServerInfo.Count; ++i)
		{
			ServerListCombineItem serveritem = new ServerListCombineItem(0);
			serveritem.itemList.Add(cachedServerInfo[i]);
			testDataList.Add(serveritem);
		}
		// The final order is the title built with 1, the recent rows, the title built with 2, then
		// one row per server; the populator receives the list with a second argument of 0.
		listPopulatorServers.InitTableView(testDataList, 0);
	}
}
