/*
 * Holds a scroll view, a table and a section prefab for a registration-activity list, and
 * registers with CodeUpdateManager on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2.GameLogic;

public class XDataPlayerRegisterActivityFrameWrapper : MonoBehaviour
{
    public UIScrollView ScrollView;
    public UITable TableCtl;
    public GameObject GoSectionPrefab;

	void Awake()
	{
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
	}
}
