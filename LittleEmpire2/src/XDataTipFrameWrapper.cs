/*
 * Holds a UILabel and a Transform from the inspector and registers its GameObject with
 * CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataTipFrameWrapper : MonoBehaviour
{
    public UILabel ContentLabel;
    public Transform ArrowTransform;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }
}
