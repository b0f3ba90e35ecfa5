/*
 * Holds a wave label, a reward grid with its template item and a gold label; Awake binds to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataCrusadeRewardItem : MonoBehaviour
{
    public UILabel waveNum;
    public UIGrid rewardGrid;
    public UILabel gold;

    public GameObject rewardTemplateItem;


    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start ()
    {
    }
}
