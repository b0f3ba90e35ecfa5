/*
 * Keeps editor-set icon, border, level, name and heart object references for one soldier entry,
 * and binds the GameObject to CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataAllianceBattleSoldier : MonoBehaviour
{
    public UISprite Icon;
	public UISprite Border;
	public UILabel Level;
	public GameObject[] Hearts;
	public UILabel Name;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start()
	{
	}
}
