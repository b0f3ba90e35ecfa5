using System;
using UnityEngine;

/// <summary>
/// The voice recording test opened from the chat's speak button: the record button is held to
/// record from the microphone, and on release what was recorded is played back.
/// </summary>
public class SpeakerTestFrameWrapper : MonoBehaviour
{
    public AudioSource RecordAudio;
    public UILabel RecordBtnUnpressedLabel;
    public UILabel RecordBtnPressedLabel;
    public UILabel InfoLabel;

    // The same clip length and rate as the chat's recording.
    private const int recordDurationSec = 10;

    private bool recording;
    private float recordStartTime;

    void OnEnable()
    {
        ShowPressed(false);
    }

    public void OnRecord()
    {
        if (!recording)
        {
            RecordAudio.Stop();
            RecordAudio.clip = Microphone.Start(null, false, recordDurationSec, 8000);
            recordStartTime = Time.time;
            recording = true;
            ShowPressed(true);
        }
    }

    /// <summary>
    /// Plays back the microphone's clip; the label tells the seconds held, at most the clip's
    /// recordDurationSec.
    /// </summary>
    public void OnStopRecord()
    {
        if (recording)
        {
            recording = false;
            float recordDuration = Math.Min(Time.time - recordStartTime, recordDurationSec);
            Microphone.End(null);
            ShowPressed(false);

            RecordAudio.spatialBlend = 0;
            RecordAudio.volume = 1;
            RecordAudio.Play();
            InfoLabel.text = string.Format("{0}s", (int)(recordDuration + 0.5f));
        }
    }

    void ShowPressed(bool pressed)
    {
        RecordBtnUnpressedLabel.gameObject.SetActive(!pressed);
        RecordBtnPressedLabel.gameObject.SetActive(pressed);
    }

    void Awake()
    {
        XDataSpeakerTestFrameWrapper xdata = GetComponent<XDataSpeakerTestFrameWrapper>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            this.RecordAudio = xdata.RecordAudio;
            this.RecordBtnUnpressedLabel = xdata.RecordBtnUnpressedLabel;
            this.RecordBtnPressedLabel = xdata.RecordBtnPressedLabel;
            this.InfoLabel = xdata.InfoLabel;
        }
    }
}
