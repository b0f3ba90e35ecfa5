/*
 * Holds an XDataLotteryItem script, a description label and a go-to button, and registers with
 * CodeUpdateManager on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class XDataScrollShowInfoFrameWapper : MonoBehaviour
{
    public XDataLotteryItem script;
    public UILabel desc;
    public GameObject GoToSynButton;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

    void Start()
    {
    }
}
