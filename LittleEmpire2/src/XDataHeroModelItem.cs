/*
 * Holds the HeroRoot and Panel objects and registers itself with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataHeroModelItem : MonoBehaviour
{
    public GameObject HeroRoot;

    public GameObject Panel;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
