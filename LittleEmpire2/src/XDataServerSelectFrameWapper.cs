/*
 * Holds a server panel, a zone item prefab and a zone table, and registers with CodeUpdateManager
 * on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class XDataServerSelectFrameWapper : MonoBehaviour
{
    public GameObject GoPanelServer;
    public GameObject GoPrefabServerZoneItem;
    public UITable TableServerZone;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
}
