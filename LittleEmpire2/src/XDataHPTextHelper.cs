/*
 * Holds references to an alpha tween, a color tween, a FastUILabel and an
 * XDataHPTextContainerWrapper, all set in the inspector. Awake registers the GameObject with
 * CodeUpdateManager.
 */
using Assets.Scripts.Base.Util;
using UnityEngine;

public class XDataHPTextHelper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public TweenAlpha alphaScript;
    public TweenColor colorScript;
    public FastUILabel label;
    public XDataHPTextContainerWrapper Wrapper;
}
