/*
 * Plays the opening movie with timed subtitles. Awake hooks the movie texture's finish event only
 * when an XDataMoviePlayerFrameWrapper supplies the references. On finish, a coroutine waits one
 * second and then notifies MoviePlayerFrame. PlaySubtitle walks the scenario lines in order,
 * showing each for its TimeLine seconds and then blanking the label.
 */
using System.Collections;
using LittleEmpire2;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.UnityEx;
using MMT;
using UnityEngine;
using NGUI;
using LittleEmpire2.GameLogic.Conf;

namespace NGUI {
public class MoviePlayerFrameWrapper : MonoBehaviour
{
    public MobileMovieTexture MovieTexture;

    public UILabel SubTitle;

    public GameObject FinalLabel;

    public AudioSource OpenningAudio;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    /// <summary>
    /// 当视屏播放完成时触发的回调函数
    /// </summary>
    /// <param name="sender"></param>
    private void OnMovieFinished(MobileMovieTexture sender)
    {
        // Runs as a coroutine so that the one-second delay does not block the caller.
        StartCoroutine(moveFinalStep());
    }

    private IEnumerator moveFinalStep()
    {
        bool textFinish = false;
        
		yield return new WaitForSeconds(1f);

		MoviePlayerFrame.Instance.TriggerMovieFinish();
	}

    private void BeginMovie()
    {
        StartCoroutine(PlaySubtitle());
    }

    public void StopVoice()
    {
        // Disabling the AudioSource stops any opening audio it is playing.
        OpenningAudio.enabled = false;
    }
    
    private IEnumerator PlayVoice()
    {
        yield return null;

        App.SoundMgr.PlayMovieVoiceForce(MusicResources.openning_voice);
    }
    
    private IEnumerator PlaySubtitle()
    {
        var data = LittleEmpire2.App.Game.ConfigureMgr.ScenarioConfMgr.QueryConfig(ScenarioIds.PREMOVIESTORY);

        // With no scenario config, no subtitles are shown.
        if(data == null) yield break;

        foreach(var line in data.ScenarioLines)
        {
            SubTitle.text = MultilanguageMgr.GetMutiText(line.Value.DialogID);

            // Toggling the label off and on makes components that react to being enabled run again
            // for each new line.
            SubTitle.gameObject.SetActive(false);

            SubTitle.gameObject.SetActive(true);

            yield return new WaitForSeconds(line.Value.TimeLine);

            SubTitle.text = string.Empty;
        }
    }

	void Awake()
	{
            var data = GetComponent<XDataMoviePlayerFrameWrapper>();
            if (null != data)
            {
                enabled = data.enabled;
                MovieTexture = data.MovieTexture;
                SubTitle = data.SubTitle;
                FinalLabel = data.FinalLabel;
                // Subscribes only inside this branch, so without the data component the finish
                // notification never fires.
                MovieTexture.onFinished += OnMovieFinished;
                OpenningAudio = data.OpenningAudio;
            }
	}
}
}
