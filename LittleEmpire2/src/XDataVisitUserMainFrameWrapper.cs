/*
 * Holds three GameObjects, a UISprite and a UILabel from the inspector, and registers its
 * GameObject with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataVisitUserMainFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public GameObject UserLevel;
    public GameObject Name;
    public GameObject Exp;
    public UISprite HeadIcon;
    public UILabel Vip;
}
