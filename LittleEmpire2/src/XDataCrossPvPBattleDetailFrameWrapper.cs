/*
 * Holds a grid and battle item template for the CrossPvP battle detail frame. Awake binds it to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataCrossPvPBattleDetailFrameWrapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject BattleItem;
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

	// Use this for initialization
	void Start () {
	
	}
}
