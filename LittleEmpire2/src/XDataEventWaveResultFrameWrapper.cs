/*
 * Title, time-plus and score labels for a wave result frame; Awake registers the game object with
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataEventWaveResultFrameWrapper : MonoBehaviour
{
    public UILabel TitleLabel;

    public UILabel TimePlusLabel;

    public UILabel ScoreLabel;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
