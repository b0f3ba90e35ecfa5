/*
 * Holds Sprite and Progress object references and binds itself to CodeUpdateManager on Awake.
 */
using UnityEngine;
using System;
public class XDataloadingController : MonoBehaviour
{
    public GameObject Sprite;

    public GameObject Progress;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
