/*
 * Holds the TipText transform and Bound widget and registers itself with CodeUpdateManager in
 * Awake.
 */
using UnityEngine;

public class XDataGuideUIArrow : MonoBehaviour
{
    public Transform TipText;

    public UIWidget Bound;

    
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {

    }
}
