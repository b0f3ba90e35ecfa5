/*
 * Holds a rank frame's title, two top label-value pairs and a list object, and registers its
 * GameObject with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataCommonRankFrameWrapper : MonoBehaviour
{
    public UILabel TitleLabel;
    public UILabel TopLeftLabel;
    public UILabel TopLeftValue;
    public UILabel TopRightLabel;
    public UILabel TopRightValue;

    public GameObject ListObj;
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
    // Use this for initialization
    void Start()
    {
    }
}
