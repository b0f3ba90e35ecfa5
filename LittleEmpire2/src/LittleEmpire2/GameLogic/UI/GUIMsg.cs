/*
 * Defines the messages passed between GUI code and their handlers. Each GUIMsg hashes its name
 * into an integer ID when it is built, and Execute calls the handler registered under that ID with
 * the message itself. Subclasses only add payload fields or properties that the sender fills in
 * and the handler reads after casting. GUIAutoSpellMsg is the only subclass that fixes its own
 * name and sets its payload in the constructor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// Carries one integer together with a position and a direction vector.
    /// </summary>
    class XGUIMsg : GUIMsg
    {
        public XGUIMsg(string name)
            : base(name)
        {

        }

        public int param
        {
            get;
            set;
        }

        public Vector3 pos
        {
            get;
            set;
        }
        public Vector2 dir
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Carries the account name, password and second password that the sender sets.
    /// </summary>
    class AccountLoginMsg : GUIMsg
    {
        public AccountLoginMsg(string name)
            : base(name)
        {

        }

        public string account
        {
            get;
            set;
        }

        public string password
        {
            get;
            set;
        }

        public string secpassword
        {
            get;
            set;
        }
    }

    /// <summary>
    /// General-purpose slots: three ints, three strings and a long. Slots the sender leaves unset
    /// keep 0 or null.
    /// </summary>
    class IntStringParamsMsg : GUIMsg
    {
        public IntStringParamsMsg(string name) : base(name)
        {

        }

        public int int1
        {
            get;
            set;
        }
        public int int2
        {
            get;
            set;
        }
        public int int3
        {
            get;
            set;
        }
        public string string1
        {
            get;
            set;
        }
        public string string2
        {
            get;
            set;
        }
        public string string3
        {
            get;
            set;
        }
        public long long1
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One slot for each of int, long, float and string.
    /// </summary>
    class QuickParamMsg : GUIMsg
    {
        public QuickParamMsg(string name)
            : base(name)
        {

        }

        public int _int
        {
            get;
            set;
        }
        public long _long
        {
            get;
            set;
        }
        public float _float
        {
            get;
            set;
        }
        public string _string
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Refers to the logic object the handler should act on.
    /// </summary>
    class DeleteBoxItemMsg : GUIMsg
    {
        public LogicObj Obj;
        public DeleteBoxItemMsg(string name)
            : base(name)
        {
            
        } 
    }

    class CreateBuildingMsg : GUIMsg
    {
        public BuildingCreateInfo Info;

        public CreateBuildingMsg(string name)  : base(name)
        {
            
        }
    }

    class SoldierItemMsg : GUIMsg
    {
        public SoldierRecruitmentInfo Info;

        public SoldierItemMsg(string name) : base(name)
        {
            
        }
    }

    class SoldierItemInfoMsg : GUIMsg
    {
        public SoldierRecruitmentInfo Info;

        public SoldierItemInfoMsg(string name) : base(name)
        {
            
        }
    }

    class BattleHeroItemMsg : GUIMsg
    {
        public view.PBViewHero Info;

        public BattleHeroItemMsg(string name) : base(name)
        {
            
        }
    }

    class HeroToFightMsg : GUIMsg
    {
        public view.PBViewHero Info;

        public HeroToFightMsg(string name) : base(name)
        {
            
        }
    }

    /// <summary>
    /// Has no payload; the ID alone tells the handler what happened.
    /// </summary>
    class ChangeToHeroGroup : GUIMsg
    {

        public ChangeToHeroGroup(string name)
            : base(name)
        {

        }
    }

    class RecruitmentItemMsg : GUIMsg
    {
        public SoldierProduceInfo Info;

        public RecruitmentItemMsg(string name) : base(name)
        {
            
        }
    }

    class SoldierUpgradeItemInfoMsg : GUIMsg
    {
        public SoldierUpgradeInfo Info;

        public SoldierUpgradeItemInfoMsg(string name) : base(name)
        {
            
        }
    }

    class ScienceUpgradeItemInfoMsg : GUIMsg
    {
        public ScienceUpgradeInfo Info;

        public ScienceUpgradeItemInfoMsg(string name) : base(name)
        {
            
        }
    }

    class FriendInfoMsg : GUIMsg
    {
        public FriendInfo Info;

        public FriendInfoMsg(string name)
            : base(name)
        {

        }
    }

    class AroundPlayerInfoMsg : GUIMsg
    {
        public AroundPlayerInfo Info;

        public AroundPlayerInfoMsg(string name)
            : base(name)
        {

        }
    }

    class InviteUserInfoMsg : GUIMsg
    {
        public InviteUserInfo Info;

        public InviteUserInfoMsg(string name)
            : base(name)
        {

        }
    }

    class PowerFriendInfoMsg : GUIMsg
    {
        public PowerFriendInfo Info;

        public PowerFriendInfoMsg(string name)
            : base(name)
        {

        }
    }

    class DelRequestMsg : GUIMsg
    {
        public long Id;
        public DelRequestMsg(string name)
            : base(name)
        {

        }
    }

    class FriendSentPowerMsg : GUIMsg
    {
        public long Id;
        public FriendSentPowerMsg(string name)
            : base(name)
        {

        }
    }

    /// <summary>
    /// Carries both the friend id and the gift id.
    /// </summary>
    class FriendGetPowerMsg : GUIMsg
    {
        public long Id;
        public long GiftId;
        public FriendGetPowerMsg(string name)
            : base(name)
        {

        }
    }

    class TaskDetailMsg : GUIMsg
    {
        public TaskInfo Info;
        public TaskDetailMsg(string name) : base(name)
        {

        }
    }

	/// <summary>
	/// Carries an item id together with an index.
	/// </summary>
	class BuyShopItemMsg : GUIMsg
	{
		public int Id;
		public int Index;
		public BuyShopItemMsg(string name) : base(name){ }
	}

	/// <summary>
	/// Has no payload; the ID alone is the signal.
	/// </summary>
	class ClkHeroToBattleMsg : GUIMsg
	{
		public ClkHeroToBattleMsg(string name) : base(name){ }
	}

	class ActiveHeroMsg : GUIMsg
	{
		public int HeroPos;
		public ActiveHeroMsg(string name) : base(name) {}
	}

	/// <summary>
	/// ToRight carries the direction of the drag.
	/// </summary>
	class DragHeroToBattleMsg : GUIMsg
	{
		public bool ToRight;
		public DragHeroToBattleMsg(string name) : base(name){ }
	}

	class PvpWithOtherMsg : GUIMsg
	{
		public BattleItemInfo Item;
		public PvpWithOtherMsg(string name) : base(name) {}
	}

	class ViewHerosMsg : GUIMsg
	{
		public TopListItemInfo Item;
		public ViewHerosMsg(string name) : base(name) {}
	}

	class HarvestMsg : GUIMsg
	{
		public LogicObj Building;
		public HarvestMsg(string name) : base(name)
        {
            
        }
    }

	class HarvestSelectMsg : GUIMsg
	{
		public LogicObj Building;
		public HarvestSelectMsg(string name) : base(name)
        {
            
        }
    }

    class TaskLinkClkMsg : GUIMsg 
    {
        public TaskInfo Info;

        public TaskLinkClkMsg(string name):base(name)
        {

        }
    }

    /// <summary>
    /// Because the ID comes from SysUtil.StringToHash of the name, any two messages built with the
    /// same name share an ID and reach the same handler. ID has a public setter, so it can be
    /// changed after construction.
    /// </summary>
    public class GUIMsg
    {
        public bool NeedLockSend;
        public GUIMsg(string name)
        {
            ID = LittleEmpire2.Base.Util.SysUtil.StringToHash(name);
        }

        /// <summary>
        /// A message whose ID has no handler is dropped without error. Handlers are stored as plain
        /// Delegate and cast to GUIMsgHandler, so a handler of any other delegate type throws
        /// InvalidCastException. The method is virtual, so subclasses can replace the dispatch.
        /// </summary>
        public virtual void Execute(Dictionary<int, Delegate> handlerDic)
        {
            if(handlerDic.ContainsKey(ID))
            {
                ((GUIMsgMgr.GUIMsgHandler)handlerDic[ID])(this);
            }
        }

        public int ID
        {
            get;
            set;
        }
    }

	public class GUIAutoSpellMsg : GUIMsg
	{
		/// <summary>
		/// The name is static and shared, so every GUIAutoSpellMsg gets the same ID.
		/// </summary>
		public static readonly string name = "OpenLeftAutoSpell";

		public bool AutoSpell;

		/// <summary>
		/// Callers pass only the flag; the fixed name selects the handler.
		/// </summary>
		public GUIAutoSpellMsg(bool autoSpell) : base(name)
		{
			AutoSpell = autoSpell;
		}
	}
}
