/*
 * Builds a two-column friend list for misty instance invitations. Each friend from data system 105
 * becomes a FriendInfo whose HasSendGift flag says whether that friend has already been invited.
 * The list is then sorted, NoFriend shows when it is empty, and friends are paired into rows for
 * the InfiniteListPopulator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2;
using view;
using LittleEmpire2.GameLogic.HttpMsgSender;
using UnityEngine;
using LittleEmpire2.GameLogic.Conf;
public class MistyInstFriendListFrameWrapper : MonoBehaviour {

	public GameObject InfiniteList;
	public GameObject NoFriend;

	// Use this for initialization
	void Start () {
	
	}
	
	public void InitUI()
	{
		InfiniteListPopulator populator=InfiniteList.GetComponent<InfiniteListPopulator>();
		DataSysFriends sys= App.Game.DataSysMgr.GetDataSys(105)as DataSysFriends;
		DataSysUser user=App.Game.DataSysMgr.DataSysUser;
		List<PBViewMistyInviteRecord> records=user.ViewUser.mistyInviteRecords;
		List<FriendInfo> infos=new List<FriendInfo>();
		foreach(FriendInfo v in sys.Friends.Values)
		{
			FriendInfo info=new FriendInfo(v);
			info.HasSendGift=user.MistyInstIsFriendInvited(v.User.id);
			infos.Add(info);
		}
		infos.Sort(DefaultComparator);
		NoFriend.SetActive(infos.Count<=0);
		ArrayList array=new ArrayList();
		// Five friends give rows [0,1], [2,3] and [4] with Index 0, 1 and 2; an odd last friend
		// sits alone in its row.
		for(int i=0;i<infos.Count;i+=2)
		{
			List<FriendInfo> Row=new List<FriendInfo>();
			infos[i].Index=i/2;
			Row.Add(infos[i]);
			if(i+1<infos.Count)
			{
				Row.Add(infos[i+1]);
				infos[i+1].Index=i/2;
			}
			array.Add(Row);
		}
		populator.InitTableView(array,0);
	}

	/// <summary>
	/// Orders active users first, then higher vipLevel, then higher level. Returning 1 places the
	/// left friend after the right one. For example, two active friends with vip 3 and vip 5 return
	/// 1, so the vip 5 friend comes first.
	/// </summary>
	private int DefaultComparator(FriendInfo lC, FriendInfo rC)
	{		
		int result;
		int L = lC.User.isActive?1:0;
		int R = rC.User.isActive?1:0;
		if ((lC.User.vipLevel == rC.User.vipLevel)
		    && (lC.User.level == rC.User.level)
		    && (lC.User.isActive == rC.User.isActive))
		{
			result = 0;
		}
		else if ((L < R) 
		         || ((L == R) && (lC.User.vipLevel < rC.User.vipLevel)) 
		         || ((L == R) && (lC.User.vipLevel == rC.User.vipLevel) && (lC.User.level < rC.User.level)))
		{
			result = 1;
		}
		else
		{
			result = -1;
		}

		return result;
	}

	public void OnCloseUI()
	{
		App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MistyInstFriendListFrame);
	}

	void Awake()
	{
		XDataMistyInstFriendListFrameWrapper wrapper = GetComponent<XDataMistyInstFriendListFrameWrapper>();
		if (null != wrapper)
		{
			enabled = wrapper.enabled;
			InfiniteList = wrapper.InfiniteList;
			NoFriend = wrapper.NoFriend;
		}
	}
}
