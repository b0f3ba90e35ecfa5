/*
 * Holds HP, two attack, two defence and distance labels plus a root object. Awake binds the
 * GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataEmenyWarriorTipsFrameWrapper : MonoBehaviour
{
    public UILabel HP;
    public UILabel Attack;
    public UILabel Defence;
    public UILabel Attack2;
    public UILabel Defence2;
    public UILabel Distance;
    public GameObject Root;

    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
	// Use this for initialization
	void Start () {
	
	}
}
