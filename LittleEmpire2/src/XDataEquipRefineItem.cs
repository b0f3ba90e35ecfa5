/*
 * Holds icon, frame, texture and level sprites, three attribute labels and a level label for one
 * refine entry. Awake binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataEquipRefineItem : MonoBehaviour
{
	public UISprite SpICON;
	public UISprite SpFrame;
	public UISprite SpTexture;
	public UISprite SpLevelICON;

	public UILabel LabAtts1;
	public UILabel LabAtts2;
	public UILabel LabAtts3;
	public UILabel LabLevel;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
}
