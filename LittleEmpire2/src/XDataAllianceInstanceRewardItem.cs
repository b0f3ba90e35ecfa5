/*
 * Holds references to three button objects for one reward entry. Awake passes the runtime class
 * name and this GameObject to CodeUpdateManager's bind, and Unity runs it before Start.
 */
using UnityEngine;

public class XDataAllianceInstanceRewardItem : MonoBehaviour
{
    public GameObject BtnApply;
    public GameObject BtnDetail;
    public GameObject BtnDistribute;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}

    public void OnDetail()
    {

    }

    public void OnApply()
    {

    }

    public void OnDistribute()
    {

    }
}
