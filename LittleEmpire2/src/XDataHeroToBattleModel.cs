/*
 * Declares no fields and only registers its GameObject with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataHeroToBattleModel : MonoBehaviour
{
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
