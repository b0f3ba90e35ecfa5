/*
 * Holds the boss model, the name, level, description and title labels, and a deactivate time for a
 * boss info frame; Awake binds it to CodeUpdateManager.
 */
using UnityEngine;

public class XDataBossInfoFrameWrapper : MonoBehaviour
{
    public GameObject BossModel;

    // boss 名字
    public UILabel BossName;
    public UILabel BossLevel;
    public UILabel BossDesc;
    public UILabel BossTitle;

    /// <summary>
    /// A public float with no initializer, so it is zero unless the scene or other code sets it.
    /// </summary>
    public float DeactiveTime;
    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }

    public void ShowModel()
    {
        
    }
}
