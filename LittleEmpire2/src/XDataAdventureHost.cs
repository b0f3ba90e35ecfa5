/*
 * Stores one WorldTransform reference and binds itself to CodeUpdateManager on Awake.
 */
using UnityEngine;
public class XDataAdventureHost : MonoBehaviour
{
    public Transform WorldTransform;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
