/*
 * Holds a LabelScrollEffect for a rank-up popup and registers its GameObject with
 * CodeUpdateManager on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class XDataPowerRankUpFrameWrapper : MonoBehaviour
{
    public LabelScrollEffect LabelEffect;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

    void Start()
    {
    }

    public void AutoClose()
    {
    }
}
