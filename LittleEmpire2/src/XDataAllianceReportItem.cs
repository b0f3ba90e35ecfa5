/*
 * Holds the two label references of one report line and registers its GameObject with
 * CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataAllianceReportItem : MonoBehaviour
{
    public UILabel DataLabel;
    public UILabel ContentLabel;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
