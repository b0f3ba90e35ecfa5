/*
 * Holds a grid, item template and title, and binds its GameObject to CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataCrusadeSummaryFrameWrapper : MonoBehaviour
{
    public GameObject GridObj;
    public GameObject ItemObj;
    public UILabel Title;

    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }


    void Start()
    {

    }
}
