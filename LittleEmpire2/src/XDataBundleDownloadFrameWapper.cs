/*
 * Holds the progress, total and current objects plus the total info and description labels of a
 * bundle download frame; Awake binds it to CodeUpdateManager.
 */
using UnityEngine;

public class XDataBundleDownloadFrameWapper : MonoBehaviour
{
    public GameObject Progress;
    public GameObject Total;
    public GameObject Now;
    public UILabel totalInfo;
    public UILabel Desc;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
