using UnityEngine;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.Base.InputManager;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Network.Http;

namespace LittleEmpire2
{
	/// <summary>
	/// The application singleton that Main creates: owns the engine-side services (clock, input,
	/// sound, resources, HTTP) and the Game, and forwards Main's frame calls to them.
	/// </summary>
	public class App
	{
		private static App instance;

		private Main main;
		private GameObject mainGo;
		private Game game;
		private Clock clock;
		private InputMgr inputMgr;
		private SoundMgr soundMgr;
		private ResourceMgr resourceMgr;
		private BundleChecksumMgr bundleChecksumMgr;
		private HttpManager httpManager;

		public static App Instance { get { return instance; } }
		public static Game Game { get { return instance.game; } }
		public static Main Main { get { return instance.main; } }
		public static GameObject MainGo { get { return instance.mainGo; } }
		public static Clock Clock { get { return instance.clock; } }
		public static InputMgr InputMgr { get { return instance.inputMgr; } }
		public static SoundMgr SoundMgr { get { return instance.soundMgr; } }
		public static ResourceMgr ResourceMgr { get { return instance.resourceMgr; } }
		public static BundleChecksumMgr BundleChecksumMgr { get { return instance.bundleChecksumMgr; } }
		public static HttpManager HttpManager { get { return instance.httpManager; } }

		private App(GameObject go)
		{
			mainGo = go;
			main = go.GetComponent<Main>();
		}

		public static void Create(GameObject go)
		{
			instance = new App(go);
		}

		public static void Destroy()
		{
			if (instance != null)
			{
				instance.ShutDown();
				instance = null;
			}
		}

		/// <summary>
		/// Makes the services before the Game, since the Game's managers use them as they start.
		/// </summary>
		public void Start()
		{
			clock = new Clock();
			inputMgr = new InputMgr();
			soundMgr = new SoundMgr(mainGo);
			resourceMgr = new ResourceMgr();
			bundleChecksumMgr = new BundleChecksumMgr();
			httpManager = new HttpManager();
			// The wait screen shows while a request is out (it moves a guide's net-wait step on).
			httpManager.SendStartEvent += LittleEmpire2.GameLogic.UI.NetWaitUIFrame.OnHttpStart;
			httpManager.SendExitEvent += LittleEmpire2.GameLogic.UI.NetWaitUIFrame.OnHttpEnd;
			game = new Game();
			game.Start();
		}

		public void Update()
		{
			clock.Update();
			MainThreadExecutor.Instance.Update();
			inputMgr.Update();
			httpManager.OnUpdate();
			game.Update();
		}

		public void LateUpdate()
		{
			game.LateUpdate();
		}

		/// <summary>
		/// Frees the assets that nothing holds any more, between scenes.
		/// </summary>
		public static void Clean()
		{
			Resources.UnloadUnusedAssets();
			System.GC.Collect();
		}

		private void ShutDown()
		{
			if (game != null)
			{
				game.ShutDown();
			}
			if (soundMgr != null)
			{
				soundMgr.Clear();
			}
		}
	}
}
