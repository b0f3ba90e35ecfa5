/*
 * Boots the App singleton once, keeps its GameObject across scene loads, and forwards each frame's
 * Update and LateUpdate to App.Instance. The first exception thrown from either per-frame call is
 * logged and sent through HttpErrorReportSender, with Application.Quit as the completion callback.
 * A forced quit is also scheduled ForceQuitDuration seconds later as a backstop. Both paths share
 * errorReported, so only one report is ever sent. On quit, the App is destroyed before PlayerPrefs
 * are saved.
 */
using VALRORIO.Configs;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.HttpMsgSender;
using System;
using LittleEmpire2;

public class Main : UnityEngine.MonoBehaviour
{	
	/// <summary>
	/// Reached only by name through Invoke, so renaming this method stops the delayed quit from
	/// running.
	/// </summary>
	private void ForceQuitOnError()
	{
		UnityEngine.Application.Quit();
	}
	
	public static int MaxQuality = 2;

	/// <summary>
	/// Seconds the error report gets before the app quits regardless.
	/// </summary>
	const float ForceQuitDuration = 5f;

	private UILabel connectingLabel;

	/// <summary>
	/// Set by the first caught exception in Update or LateUpdate and never cleared, so exceptions
	/// in later frames return early without being logged.
	/// </summary>
	private bool errorReported;

	private void Awake()
	{
		UnityEngine.Application.targetFrameRate = 300;
	}

	void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
		
		// Startup failures are logged here and not rethrown; if App.Instance stays null, Update will
		// then throw and go through the report-and-quit path.
		try
		{
			if(App.Instance == null)
			{
				App.Create(gameObject);
				App.Instance.Start();
				UIAtlas.CheckTextures();
			}
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("App Start Exception: " + e.Message + " " + e.StackTrace);
		}

		UnityEngine.GameObject go = UnityEngine.GameObject.Find("LoginBackground");
		// The login background is optional; without it connectingLabel stays null and
		// HideConnectingLabel does nothing.
		if (go != null)
		{
			connectingLabel = go.transform.FindChild("connecting/Label").GetComponent<UILabel>();
			connectingLabel.text = MultilanguageMgr.GetMutiText("text_1245");
		}

		this.gameObject.AddComponent<ChannelMessageReceiver>();
	}

	public void HideConnectingLabel()
	{
		if(connectingLabel != null)
		{
			connectingLabel.gameObject.SetActive(false);
		}
	}
	
	void Update()
	{
		try
		{	
			App.Instance.Update();
		}
		catch (Exception e)
		{
			if (errorReported)
			{
				return;
			}
			errorReported = true;
			string excMessage = "App Update Exception: " + e.Message + " " + e.StackTrace;
			UnityEngine.Debug.LogError(excMessage);
			// The quit is scheduled before sending, so the app still exits if the report's
			// callback never runs.
			Invoke("ForceQuitOnError", ForceQuitDuration);
      		HttpErrorReportSender.SendExceptionMessage(excMessage, UnityEngine.Application.Quit);
		}
	}
	
	void LateUpdate()
	{	
		try
		{	
			App.Instance.LateUpdate();
		}
		catch (Exception e)
		{
			if (errorReported)
			{
				return;
			}
			errorReported = true;
			string excMessage = "App LateUpdate Exception: " + e.Message + " " + e.StackTrace;
			UnityEngine.Debug.LogError(excMessage);
			Invoke("ForceQuitOnError", ForceQuitDuration);
      		HttpErrorReportSender.SendExceptionMessage(excMessage, UnityEngine.Application.Quit);
		}
	}
	
	void OnApplicationQuit() 
	{
		App.Destroy();
		
		UnityEngine.PlayerPrefs.Save();
	}
}
