using UnityEngine;

/// <summary>
/// The resource download screen: the count of bundles to fetch, how many have arrived and the
/// share of the download that is done. BundleDownLoadState drives it.
/// </summary>
public class BundleDownloadFrameWapper : MonoBehaviour
{
    public GameObject Progress;
    public GameObject Total;
    public GameObject Now;
    public UILabel totalInfo;
    public UILabel Desc;

    void Awake()
    {
        XDataBundleDownloadFrameWapper xData = GetComponent<XDataBundleDownloadFrameWapper>();
        if (xData != null)
        {
            enabled = xData.enabled;
            Progress = xData.Progress;
            Total = xData.Total;
            Now = xData.Now;
            totalInfo = xData.totalInfo;
            Desc = xData.Desc;
        }
    }

    /// <summary>
    /// The checksum list is fetched first: the counts stay hidden until SetTotal.
    /// </summary>
    public void StartDownloadBaseCheckSum()
    {
        Total.SetActive(false);
        Now.SetActive(false);
        SetProgress(0f);
    }

    private void SetTotal(int total)
    {
        Total.SetActive(true);
        Now.SetActive(true);
        Total.GetComponent<UILabel>().text = total.ToString();
    }

    public void SetTotalInfo(string info)
    {
        totalInfo.text = info;
    }

    public void SetNowNum(int now, float wholeProcess)
    {
        Now.GetComponent<UILabel>().text = now.ToString();
        SetProgress(wholeProcess);
    }

    public void BundleDownloadFinish()
    {
        SetProgress(1f);
    }

    private void SetProgress(float value)
    {
        UIProgressBar bar = Progress.GetComponent<UIProgressBar>();
        if (bar != null)
        {
            bar.value = value;
        }
    }
}
