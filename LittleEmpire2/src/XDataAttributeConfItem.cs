/*
 * Holds icon, key and value references for an attribute row and binds its GameObject to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataAttributeConfItem : MonoBehaviour
{
    public UISprite SpAttrIcon;
    public UILabel LabAttrKey;
    public UILabel LabAttrVal;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
