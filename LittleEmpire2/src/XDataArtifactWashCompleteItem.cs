/*
 * Keeps star level and name labels plus before and after attribute objects, and binds its
 * GameObject to CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataArtifactWashCompleteItem : MonoBehaviour
{
    public UILabel Starlevel;
    public UILabel AttName;
    public GameObject BeforeAtt;
    public GameObject AfterAtt;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
