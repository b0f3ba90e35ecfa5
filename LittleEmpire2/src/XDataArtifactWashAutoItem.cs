/*
 * Holds name, description and cost labels for one entry, and registers its GameObject with
 * CodeUpdateManager by class name during Awake.
 */
using UnityEngine;

public class XDataArtifactWashAutoItem : MonoBehaviour
{
    public UILabel AttName;
    public UILabel AttDesc;
    public UILabel CostMojo;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
    public void OnConfirm()
    {
    }
    public void OnTipClick()
    {

    }
}
