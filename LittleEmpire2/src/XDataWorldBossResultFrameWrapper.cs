/*
 * Holds four inspector-assigned UILabels and registers its GameObject with the CodeUpdateManager
 * singleton in Awake.
 */
using UnityEngine;

public class XDataWorldBossResultFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public UILabel CurrentDps;
    public UILabel TotalDps;
    public UILabel Score;
    public UILabel Killed;
}
