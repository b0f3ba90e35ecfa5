/*
 * Holds the selected-count and gain-exp labels plus a const limit of 6, and binds to
 * CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataEnhanceInputSelectionContainter : MonoBehaviour
{
    public const int MaxSelectionCount = 6;

    public UILabel SelectedCountLabel;
    public UILabel GainExpLabel;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start ()
    {
    }
}
