/*
 * Owns the game's manager objects and drives them from the host's frame callbacks. Most managers
 * are built with the instance, but the state and scene managers are created only in Start, so
 * Start must run before Update, LateUpdate or OnGUI. Start ends by entering the bundle-download
 * state. Update then ticks the managers in a fixed order each frame, and ShutDown tears them down.
 * OnBackToLogin resets player-specific data reached through App.Game.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.NewbieGuideManager;
using LittleEmpire2.GameLogic.UserName;
using LittleEmpire2.GameLogic.Controller;
namespace LittleEmpire2.GameLogic
{
	public class Game
	{
		private GameStateMgr gameStMgr;
		private LogicSceneMgr logicSceneMgr;
		public bool NeedCg = false;
		
		public Game()
		{

		}


		public LogicSceneMgr LogicSceneMgr
		{
			get{
				return this.logicSceneMgr;	
			}
		}
		public GameStateMgr GameStateMgr
		{
			get{
				return this.gameStMgr;	
			}
		}
		public GUIFrameMgr GUIFrameMgr
		{
			get
			{
				return this.guiFrameMgr;
			}
		}
		public DataSysMgr DataSysMgr
		{
			get
			{
				return this.dataMgr;
			}
		}
		public EventMgr EventMgr
		{
			get{
				return this.eventMgr;
			}
		}
		public ConfigureMgr ConfigureMgr
		{
			get{
				return configMgr;
			}
			set{
				configMgr = value;
			}
		}
		public NewbieGuideMgr NewbieGuideMgr
		{
			get{
				return newbieguideMgr;
			}
		}
		public EffectMgr EffectMgr
		{
			get{
				return effectMgr;
			}
		}
		public UserNameMgr NameMgr
		{
			get{
				return this.nameMgr;
			}
		}
		public IndicatorMgr IndicatorMgr{
			get{
				return this.indicatorMgr;
			}
		}

		private GUIFrameMgr guiFrameMgr = new GUIFrameMgr();
		private DataSysMgr dataMgr = new DataSysMgr();
		private EventMgr eventMgr = new EventMgr();
		private ConfigureMgr configMgr = new ConfigureMgr();
		private NewbieGuideMgr newbieguideMgr = new NewbieGuideMgr();
		private EffectMgr effectMgr = new EffectMgr();
		private UserNameMgr nameMgr = new UserNameMgr();
		private IndicatorMgr indicatorMgr = new IndicatorMgr();
		
		public void Start()
		{
			// These two are created here rather than at construction, so they stay null until
			// Start runs; ShutDown's null checks cover a shutdown before Start.
			gameStMgr = new GameStateMgr();
			gameStMgr.Start();

			logicSceneMgr = new LogicSceneMgr();
			logicSceneMgr.Start();
			
			guiFrameMgr.Start();
			dataMgr.Start();
			//eventMgr is independent, no data need to init
			configMgr.Start();
			//newbieguideMgr is independent, no data need to init

			indicatorMgr.Init();
			// Runs after every other Start and Init call, so the first state is entered with those
			// managers already started.
			InitState();
		}
		
		public void Update()
		{
			guiFrameMgr.Update();
			gameStMgr.Update();
			
			effectMgr.Update();
			logicSceneMgr.Update();
			
			// Event dispatch follows the GUI, state, effect and scene updates, so zero-delay
			// events they send this frame are handled in the same frame; events sent from the
			// newbie guide's update wait for the next frame.
			eventMgr.Update();
			
			newbieguideMgr.Update();
		}

		public void LateUpdate()
		{
			//force update camera after all frame update
			logicSceneMgr.LateUpdate();
		}
		
		public void OnGUI()
		{
			gameStMgr.OnGUI();
		}
		
		/// <summary>
		/// gameStMgr and logicSceneMgr are null if Start never ran, and configMgr can be set to
		/// null through its setter, hence the checks.
		/// </summary>
		public void ShutDown()
		{
			//强制关闭指示器管理器
			if (indicatorMgr != null)
			{
				indicatorMgr.Shutdown();
			}
			if(gameStMgr != null)
            {
                gameStMgr.ShutDown();
            }
			
			if(logicSceneMgr != null)
			{
				logicSceneMgr.ShutDown();
			}
			
			if(guiFrameMgr != null)
			{
				guiFrameMgr.Shutdown();
			}
			if (eventMgr != null)
			{
				eventMgr.Shutdown();
			}
			if (dataMgr != null)
			{
				dataMgr.Shutdown();
			}
			if (configMgr != null)
			{
				configMgr.Shutdown();
			}
			if (newbieguideMgr != null)
			{
				newbieguideMgr.Shutdown();
			}
		}

		
		private void InitState()
		{
			gameStMgr.SwitchTo(GameStateID.ST_BUNDLEDOWNLOAD, new BundleDownLoadStateParam(), true);
		}
		public void OnBackToLogin()
		{
			App.Game.GUIFrameMgr.ClearFrameNeedRestoreStack();
			newbieguideMgr.Shutdown();
			ChatManager.Instance.OnGameLogout();
			//清理玩家数据
			DataSysUser userSys = App.Game.DataSysMgr.GetDataSys (GameDataSysType.User) as DataSysUser;
			userSys.OriCityLevel = -1;
			userSys.LevelInit = false;

			Camera.NormalCamAI cameraAi = App.Game.LogicSceneMgr.Camera.CameraAI as Camera.NormalCamAI;
			// Camera settings are reset only when the active camera AI is a NormalCamAI; other
			// camera AIs are left as they are.
			if (cameraAi != null)
			{
				cameraAi.PinchBackFlag = true;
				cameraAi.CameraSurroundState = Camera.NormalCamAI.SurroundState.NotSurrounding;
			}
            DataSysFriends friendsys = App.Game.DataSysMgr.GetDataSys( GameDataSysType.Friends ) as DataSysFriends;
            friendsys.Clear();
            DataSysSoldierRecruitment recruitSys = App.Game.DataSysMgr.GetDataSys( GameDataSysType.SoldierRecruitment ) as DataSysSoldierRecruitment;
            recruitSys.Units.Clear();
		}


        public void QuitGame()
        {
			string quitInfo = MultilanguageMgr.GetMutiText("text_2042");
			// Application.Quit runs only when the dialog is confirmed; declining does nothing
			// here.
			DialogEventHandler confirmHandler = delegate(bool confirm)
			{
				if(confirm)
				{
					Application.Quit();
				}
			};
			UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_1644"), true, 
				string.Empty, string.Empty, string.Empty, string.Empty,
				string.Empty, string.Empty,
				quitInfo, confirmHandler);
        }

		/// <summary>
		/// The numbers of the battle protocol that the screens compare against. A big spell's Status is
		/// positive when it may be cast, else a Spell.Fail* code: Lock is the line between them.
		/// </summary>
		public static class Protocol
		{
			public static class BigSpell
			{
				public static class Status
				{
					public const int Lock = 0;
				}
			}
		}
	}//class
}
