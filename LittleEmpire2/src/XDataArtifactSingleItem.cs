/*
 * Keeps references to the name and skill labels, the equipped, lock and black overlay objects, a
 * UIGrid named Buttons and three button objects for one artifact entry. Awake binds this
 * GameObject to CodeUpdateManager under the runtime class name.
 */
using UnityEngine;

public class XDataArtifactSingleItem : MonoBehaviour
{
    public UILabel NameLabel;
    public UILabel SkillDesc;
    public GameObject EquipedObj;
    public GameObject LockObj;
    public GameObject BlackObj;
    public UIGrid Buttons;
    public GameObject EquipButton;
    public GameObject UpgradeButton;
    public GameObject GetButton;
	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
    public void OnEnhanceBtn()
    {

    }
    public void OnWearBtn()
    {

    }
    public void OnFindBtn()
    {

    }
}
