/*
 * Fills the three labels of a wave result panel: the title and time bonus through localized format
 * strings, and the score as plain text. Awake can copy these references from an XData component.
 */
using UnityEngine;

public class EventWaveResultFrameWrapper : MonoBehaviour {

    public UILabel TitleLabel;
    public UILabel TimePlusLabel;
    public UILabel ScoreLabel;

	// Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
	
	}

    public void SetTitle(int idx)
    {
        // idx fills the first placeholder of the localized format string.
        TitleLabel.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1658"),idx);
    }

    public void SetTime(int time)
    {
        // time fills the first placeholder of its localized format string, the same way the title
        // does.
        TimePlusLabel.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1659"), time);
    }

    public void SetScore(int score)
    {
        ScoreLabel.text = score.ToString();
    }

    void Awake()
    {
        XDataEventWaveResultFrameWrapper xData = GetComponent<XDataEventWaveResultFrameWrapper>();
        if (xData != null)
        {
            enabled = xData.enabled;
            TitleLabel = xData.TitleLabel;
            TimePlusLabel = xData.TimePlusLabel;
            ScoreLabel = xData.ScoreLabel; ;
        }
    }
}
