using UnityEngine;

/// <summary>
/// Holds the harvested gold label's settings; HarvestGoldNum copies them in Awake.
/// </summary>
public class XDataHarvestGoldNum : MonoBehaviour
{
    public UILabel GoldNum;
    public float DelayTime;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
