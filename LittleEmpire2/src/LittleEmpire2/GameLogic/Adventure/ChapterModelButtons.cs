/*
 * Drives the adventure chapter map screen. Anchor transforms are found by name under the parent,
 * one chapter button is spawned per chapter anchor, and each frame every anchor is projected from
 * the world camera into UI space to place and fade its button. User data changes refresh the
 * level, experience and stamina readouts and recompute the first locked chapter, which decides
 * which buttons may show. Click handlers open frames or activate a chapter, and are ignored once
 * the chapter close button reports Clicked. Awake copies XData values, Start builds everything and
 * OnDestroy unsubscribes.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.UnityEx;
using LittleEmpire2.Base.Util;
using config;

namespace LittleEmpire2.GameLogic.Adventure
{
	public class ChapterModelButtons : MonoBehaviour
	{
		/// <summary>
		/// For chapter 2, level 3 the level template gives "World/LevelAnchors/L2-3"; all of these
		/// paths are looked up under this object's parent.
		/// </summary>
		private const string CameraAnchorTemplate = "World/CameraAnchors/C{0}";
		private const string LevelAnchorTemplate = "World/LevelAnchors/L{0}-{1}";
		private const string ChapterAnchorTemplate = "World/ChapterButtonAnchors/Button{0}.{1}";
		private const string ChapterCloseBtnName = "UI Root/Chapter Map Close Btn";

		/// <summary>
		/// Set in the constructor and in Start and cleared in OnDestroy, so it refers to the most
		/// recently created or started instance.
		/// </summary>
		public static ChapterModelButtons ActiveInstance { get; private set; }

		public int FirstLockedChapterIndex
		{
			get
			{
				return firstLockedChapterIndex;
			}
		}

		public int FirstHiddenLockedChapterIndex
		{
			get
			{
				return firstHiddenLockedChapterIndex;
			}
		}

		/// <summary>
		/// Returns null for an index outside the list or before InitAnchors has run.
		/// </summary>
		public Transform GetChapterAnchor(int index)
		{
			if (chapterButtonAnchors != null && index >= 0 && index < chapterButtonAnchors.Count)
				return chapterButtonAnchors[index];
			return null;
		}

		public ChapterModelButtons()
		{
			ActiveInstance = this;
		}

		void InitAnchors()
		{
			float begin_t = Time.realtimeSinceStartup;
			// Collects C0, C1, ... up to the first missing index, so camera anchor numbering must
			// run without gaps from 0.
			int c_i = 0;
			while (true)
			{
				Transform ca = this.transform.parent.FindChild(string.Format(CameraAnchorTemplate, c_i));
				if (ca != null)
					this.CameraAnchors.Add(ca.transform);
				else
					break;
				++c_i;
			}
				
			// For each chapter l_i the inner loop collects L{i}-0, L{i}-1, ... up to the first
			// gap. l_j starts at -1 to force the first pass, and the outer loop ends at the first
			// chapter with no L{i}-0. With L0-0, L0-1 and L1-0 present, LevelAnchors becomes
			// [[L0-0, L0-1], [L1-0]].
			int l_i = 0, l_j = -1;
			while (l_j != 0)
			{
				l_j = 0;
				while (true) {
					Transform la = this.transform.parent.FindChild(string.Format(LevelAnchorTemplate, l_i, l_j));
					if (la != null)
					{
						if (l_j == 0)
							this.LevelAnchors.Add(new List<Transform>());
						this.LevelAnchors[l_i].Add(la.transform);
					}
					else
						break;
					++l_j;
				}
				++l_i;
			}
			// The same scan, flattened into one list: Button0.0, Button0.1 and Button1.0 get
			// indices 0, 1 and 2, and those indices are the chapter indices used below.
			chapterButtonAnchors = new List<Transform>();
			int cb_i = 0, cb_j = -1;
			while (cb_j != 0)
			{
				cb_j = 0;
				while (true)
				{
					Transform cb = this.transform.parent.FindChild(string.Format(ChapterAnchorTemplate, cb_i, cb_j));
					if (cb != null)
						chapterButtonAnchors.Add(cb.transform);
					else
						break;
					++cb_j;
				}
				++cb_i;
			}
		}

		public Transform[] ChapterTitleAnchors;
		public UISprite[] ChapterTitles;
		private List<UISprite> buttons = new List<UISprite>();
		public GameObject ChapterButtonObj;
		public GameObject LevelButtonObj;
		public Transform ChapterButtonSetTrans;
		public UILabel LevelLabel;
		public UILabel EXLabel;
		public UISprite EXProgress;
		public int EXProgressFullLength;
		public UILabel StaminaLabel;
		public UISprite StaminaProgress;
		public int StaminaProgressFullLength;
		/// <summary>
		/// These two values set the fade in CalculateUIPosition.
		/// </summary>
		public float ButtonAlphaThreshold;
		public float ButtonAlphaRegressionRate;
		private UnityEngine.Camera mainCamera;
		private UnityEngine.Camera uiCamera;
		public List<Transform> CameraAnchors = new List<Transform>();
		public List<List<Transform>> LevelAnchors = new List<List<Transform>>();
		private List<Transform> chapterButtonAnchors;
		private bool shouldShowHeroPanel;

		[HideInInspector]
		public static readonly float[] CameraFields = new float[]
		{
			30.0f, 40.0f, 40.0f, 40.0f, 40.0f, 60.0f, 30.0f, 30.0f, 30.0f, 60.0f, 30.0f, 30.0f, 30.0f, 40.0f, 30.0f, 60.0f, 75.0f, 75.0f, 65.0f, 60.0f, 75.0f, 60.0f, 70.0f, 50.0f, 50.0f, 50.0f, 40.0f, 60.0f, 60.0f, 60.0f, 60.0f, 75.0f, 70.0f, 65.0f, 50.0f
		};



		DataSysUser userData;

		void Start()
		{
			ActiveInstance = this;
			InitAnchors();
			this.shouldShowHeroPanel = false;
			userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
			userData.Change += OnDataChange;
			// The bar widths at this point become the full lengths that RefreshUI scales against,
			// so this must happen before the first RefreshUI.
			EXProgressFullLength = EXProgress.width;
			StaminaProgressFullLength = StaminaProgress.width;
			mainCamera = GameObject.Find("InstanceCamera").GetComponent<UnityEngine.Camera>();
			uiCamera = this.transform.parent.Find("UI Root/Camera").GetComponent<UnityEngine.Camera>();
			float begin_t = Time.realtimeSinceStartup;
			// The ith button takes the ith instance config, so buttons, anchors and configs share
			// one index.
			for (int i = 0; i < this.chapterButtonAnchors.Count; i++)
			{
				GameObject obj = (GameObject)Instantiate(this.ChapterButtonObj, Vector3.zero, Quaternion.identity);
				obj.transform.parent = this.ChapterButtonSetTrans;
				obj.transform.ResetLocalTRS();
				LittleEmpire2.GameLogic.Conf.InstanceConfig conf = LittleEmpire2.App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfigByIndex(i);
				obj.name = "ChapterButton" + conf.ID;
				AdventureChapterButton button = obj.GetComponent<AdventureChapterButton>();
				if (button == null)
				{
					button = obj.AddComponent<AdventureChapterButton>();
				}
				button.SetConfig(conf);

				obj.SetActive(true);
				// Update and OnChapterButtonClick depend on this list staying in anchor order.
				buttons.Add(obj.GetComponent<UISprite>());
			}
			RefreshUI(userData);
		}

		private List<GameObject> activeButtonObjs = new List<GameObject>();

		private void OnEnable()
		{
			if (buttons != null && buttons.Count > 0)	//刚打开时, button还未初始化, invoke影响不大, 打开后进出副本再来时有bug
			{
				// Records the currently active buttons; after 0.01 seconds each is switched off
				// and on again.
				activeButtonObjs.Clear();

				for (int i = 0; i < buttons.Count; i++)
				{
					if (buttons[i].gameObject.activeSelf)
						activeButtonObjs.Add(buttons[i].gameObject);
				}
				Invoke("ForceUpdateActiveButtonObjs", 0.01f);
			}
		}

		private void ForceUpdateActiveButtonObjs()//解决退出战斗后第一位置是第二位置样子的问题
		{
			for (int i = 0; i < activeButtonObjs.Count; i++)
			{
				activeButtonObjs[i].SetActive(false);
				activeButtonObjs[i].SetActive(true);
			}

			activeButtonObjs.Clear();
		}

		void OnDestroy()
		{
			userData.Change -= OnDataChange;
			ActiveInstance = null;
		}

		void OnDataChange(DataSysUser data)
		{
			RefreshUI(data);
		}



		
		int firstLockedChapterIndex;
		int firstHiddenLockedChapterIndex;

		void RefreshUI(DataSysUser data)
		{
			// The level shown is the stored level plus one.
			LevelLabel.text = MultilanguageMgr.GetMutiText("text_1577") + (data.ViewUser.level + 1);
			int exp = data.ViewUser.xp;
			int levelUpExp;
			// Config xp values are used as running totals, so the amount needed is the difference
			// from the previous level. Thresholds of 1000 at level 1 and 2500 at level 2 give 1500
			// for level 2; level 0 uses its own value.
			if (data.ViewUser.level == 0)
				levelUpExp = App.Game.ConfigureMgr.GetUserLevelConf(data.ViewUser.level).xp;
			else
				levelUpExp = App.Game.ConfigureMgr.GetUserLevelConf(data.ViewUser.level).xp - App.Game.ConfigureMgr.GetUserLevelConf(data.ViewUser.level - 1).xp;
			EXLabel.text = exp.ToString() + "/" + levelUpExp;
			// Integer scaling: full length 200, exp 300 and 1200 needed give a width of 50; a zero
			// requirement shows a full bar.
			EXProgress.width = levelUpExp == 0 ? EXProgressFullLength : EXProgressFullLength * exp / levelUpExp;
			/*有时可以看到较长的经验条越升越短的情况，因为升级到下一级还要一会才刷新，可能之前当前级别的是200/10000，再升级后则变为300/24300*/
			EXProgress.gameObject.SetActive(exp > 0 || levelUpExp == 0);

			int stamina = data.ViewUser.stamina;
			int maxStamina = App.Game.ConfigureMgr.GetUserLevelConf(data.ViewUser.level).stamina;
			this.StaminaLabel.text = stamina.ToString() + "/" + maxStamina;
			// Width is capped at full length, so 120/100 stamina on a 200-wide bar stays 200.
			this.StaminaProgress.width = maxStamina == 0 ? StaminaProgressFullLength : Mathf.Min(StaminaProgressFullLength * stamina / maxStamina, StaminaProgressFullLength);
			this.StaminaProgress.gameObject.SetActive(stamina > 0 || maxStamina == 0);

			RefreshChapterButtonUI();
		}

		public void RefreshChapterButtonUI()
		{
			LittleEmpire2.GameLogic.DataSystem.DataSysAdventure adData = App.Game.DataSysMgr.GetDataSys(301) as LittleEmpire2.GameLogic.DataSystem.DataSysAdventure;
			var state = App.Game.GameStateMgr.ActiveState as GameState.AdventureChapterState;
			// Normal mode, or no chapter state at all, uses normal progress; any other mode uses
			// elite progress.
			if (state == null || state.Mode == GameState.AdventureChapterState.AdventureMode.Normal)
				firstLockedChapterIndex = adData.GetFirstLockedInstanceIndex();
			else
				firstLockedChapterIndex = adData.GetFirstLockedEliteInstanceIndex();
			LittleEmpire2.GameLogic.Conf.InstanceConfigManager mgr = App.Game.ConfigureMgr.InstanceConfMgr;
			// If the first locked chapter opens its island, hiding starts there; otherwise it
			// starts at the first chapter of the next island, so the rest of the current island
			// stays visible.
			if (mgr.GetIslandSubIndex(firstLockedChapterIndex) == 0)
				firstHiddenLockedChapterIndex = firstLockedChapterIndex;
			else
				firstHiddenLockedChapterIndex = mgr.GetInstanceIndexOnIsland(mgr.GetIslandIndex(firstLockedChapterIndex) + 1, 0);

			foreach (var button in buttons)
			{
				var b = button.GetComponent<AdventureChapterButton>();
				b.RefreshUI();
			}
		}

		Vector3 CalculateUIPosition(Vector3 anchorPosition, out float alpha)
		{
			// Projects the world anchor to the screen with the world camera, then back into world
			// space with the UI camera.
			Vector3 screenPosition = mainCamera.WorldToScreenPoint(anchorPosition);
			float z = mainCamera.WorldToViewportPoint(anchorPosition).z;
			// Viewport z is distance in front of the camera. Below the threshold, alpha is 1 -
			// rate * z clamped to 0..1, so rate 0.1 and z 4 give 0.6; at or past the threshold
			// alpha is 0.
			if (z < ButtonAlphaThreshold)
				alpha = Base.Util.MathUtil.ConstrainValue(0.0f, 1.0f - ButtonAlphaRegressionRate * z, 1.0f);
			else
				alpha = 0.0f;
			screenPosition.z = 0.0f;
			Vector3 target = uiCamera.ScreenToWorldPoint(screenPosition);
			// Callers replace z with the button's own current z.
			target.z = 0.0f;
			return target;
		}

		bool IsButtonResponsable()
		{
			Transform tr = this.transform.parent.FindChild(ChapterCloseBtnName);
			if (tr != null && tr.GetComponent<AdventureChapterCloseBtn>().Clicked)
				return false;
			return true;
		}

		public void OnHeroButtonClick()
		{
			if (IsButtonResponsable())
				this.shouldShowHeroPanel = true;
		}

		public void OnMailButtonClick()
		{
			if (IsButtonResponsable())
			{
				App.Game.GUIFrameMgr.Active(293);
				App.SoundMgr.Play(Base.Sound.AudioResources.clickbutton, false, false, 1.0f);
			}
		}

		public void OnBackpackButtonClick()
		{
			if (IsButtonResponsable())
			{
				App.Game.GUIFrameMgr.Active(161);
				App.SoundMgr.Play(Base.Sound.AudioResources.clickbutton, false, false, 1.0f);
			}
		}

		public void OnMainTaskButtonClick()
		{
			if (IsButtonResponsable())
			{
				UI.TaskListFrame.Instance.Category = 1;
				App.Game.GUIFrameMgr.Active(351);
				App.SoundMgr.Play(Base.Sound.AudioResources.clickbutton, false, false, 1.0f);
			}
		}

		public void OnDailyTaskButtonClick()
		{
			if (IsButtonResponsable())
			{
				DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
				int openLevel = LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.dailyTaskOpenLevel;
				// Compares the stored level, while the toast shows openLevel + 1, which matches
				// the one-based level display in RefreshUI.
				if (user.ViewUser.level >= openLevel)
				{
					UI.TaskListFrame.Instance.Category = 2;
					App.Game.GUIFrameMgr.Active(351);
					App.SoundMgr.Play(Base.Sound.AudioResources.clickbutton, false, false, 1.0f);
				}
				else
				{
					string text = MultilanguageMgr.GetMutiText("text_724");
					text = text.Replace("{0}", (openLevel + 1).ToString());
					UI.UICommon.ShowToast(text, 0.0f);
				}
			}
		}


		private void Update()
		{
			if (this.shouldShowHeroPanel)
			{
				this.shouldShowHeroPanel = false;
			}
			for (int i = 0; i < this.chapterButtonAnchors.Count; ++i)
			{
				var transform = this.buttons[i].transform;
				float alpha = 0.0f;
				// From firstHiddenLockedChapterIndex on, buttons that are not first on their
				// island are hidden. The first chapter of each island is still placed, with x
				// forced to 0.
				if (i >= firstHiddenLockedChapterIndex)
				{
					if (LittleEmpire2.App.Game.ConfigureMgr.InstanceConfMgr.GetIslandSubIndex(i) != 0)
						this.buttons[i].gameObject.SetActive(false);
					else
					{
						Vector3 screenPos = this.CalculateUIPosition(this.chapterButtonAnchors[i].position, out alpha);
						// Only a button that is visible now or is becoming visible gets moved, so
						// buttons that stay faded out are left alone.
						if (alpha != 0.0f || this.buttons[i].gameObject.activeSelf)
						{
							screenPos.z = transform.position.z;
							screenPos.x = 0f;
							this.buttons[i].gameObject.SetActive(alpha > 0.0f);
							transform.position = screenPos;
						}
					}
				}
				else
				{
					Vector3 screenPos = this.CalculateUIPosition(this.chapterButtonAnchors[i].position, out alpha);
					if (alpha != 0.0f || this.buttons[i].gameObject.activeSelf)
					{
						screenPos.z = transform.position.z;
						this.buttons[i].gameObject.SetActive(alpha > 0.0f);
						transform.position = screenPos;
					}
				}
			}
		}

		public void OnChapterButtonClick(GameObject sender)
		{
			Transform tr = this.transform.parent.FindChild(ChapterCloseBtnName);
			if (tr != null && tr.GetComponent<AdventureChapterCloseBtn>().Clicked)
				return;

			UISprite sprite = sender.GetComponent<UISprite>();
			// A button faded to half alpha or less ignores clicks.
			if (sprite != null && sprite.alpha > 0.5f)
			{
				// The sender's position in buttons is its chapter index; the current state's mode
				// decides between normal and elite activation.
				int index = 0;
				for (; index < this.buttons.Count; ++index)
					if (this.buttons[index].gameObject == sender)
						break;
				GameState.AdventureChapterState state = LittleEmpire2.App.Game.GameStateMgr.ActiveState as GameState.AdventureChapterState;
				bool isElite = state != null && state.Mode == GameState.AdventureChapterState.AdventureMode.Elite;
				(LittleEmpire2.App.Game.LogicSceneMgr.OperationMgr as LittleEmpire2.GameLogic.Operation.AdventureChapterOperationMgr).ActivateChapter(index, true, !isElite, isElite);
			}
		}

		private void Awake()
		{
			#region xdata

			XDataChapterModelButtons xData = GetComponent<XDataChapterModelButtons>();
			if (xData != null)
			{
				// Runs before Start, which then replaces the two full-length values with the bars'
				// actual widths.
				this.enabled = xData.enabled;
				ChapterTitleAnchors = xData.ChapterTitleAnchors;
				ChapterTitles = xData.ChapterTitles;
				ChapterButtonObj = xData.ChapterButtonObj;
				LevelButtonObj = xData.LevelButtonObj;
				ChapterButtonSetTrans = xData.ChapterButtonSetTrans;
				LevelLabel = xData.LevelLabel;
				EXLabel = xData.EXLabel;
				EXProgress = xData.EXProgress;
				EXProgressFullLength = xData.EXProgressFullLength;
				StaminaLabel = xData.StaminaLabel;
				StaminaProgress = xData.StaminaProgress;
				StaminaProgressFullLength = xData.StaminaProgressFullLength;
				ButtonAlphaThreshold = xData.ButtonAlphaThreshold;
				ButtonAlphaRegressionRate = xData.ButtonAlphaRegressionRate;
				CameraAnchors = xData.CameraAnchors;
				LevelAnchors = xData.LevelAnchors;
			}
			#endregion
		}
	}
}
