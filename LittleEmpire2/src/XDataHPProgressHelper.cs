/*
 * Holds three inspector-assigned UISprite references and registers its GameObject with the
 * CodeUpdateManager singleton during Awake.
 */
using System;
using UnityEngine;

public class XDataHPProgressHelper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public UISprite AniProgress;
    public UISprite BackGroundBar;
    public UISprite Progress;
}
