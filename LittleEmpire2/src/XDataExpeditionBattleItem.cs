/*
 * Holds two effect objects and an editor-filled array of line objects, and binds its GameObject to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataExpeditionBattleItem : MonoBehaviour
{
    public GameObject InbattleEffect;
    public GameObject CompleteEffect;
    public GameObject[] Lines;
	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
