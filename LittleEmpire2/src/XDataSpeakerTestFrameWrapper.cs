/*
 * Holds an inspector-assigned AudioSource and three UILabels, and registers its GameObject with
 * the CodeUpdateManager singleton in Awake.
 */
using UnityEngine;

public class XDataSpeakerTestFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public AudioSource RecordAudio;
    public UILabel RecordBtnUnpressedLabel;
    public UILabel RecordBtnPressedLabel;
    public UILabel InfoLabel;
}
