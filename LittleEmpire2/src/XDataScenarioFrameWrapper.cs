/*
 * Holds a scenario frame's subtitle, portrait and next and skip collider references, plus static
 * subtitle state, and registers with CodeUpdateManager on Awake.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.GameLogic;


public class XDataScenarioFrameWrapper : MonoBehaviour
{
    public GameObject NPCSubtitleGroup;
    public UILabel NPCTitleLabel;
    public XDataTypewritterLabelEffect NPCLabelEffect;
    public GameObject IndicatorObj;
    public Transform NPCLeftAnchor;
    public UISprite HeadIcon;
    
    public BoxCollider NextBoxCollider;
    public BoxCollider SkipBoxCollider;

	/// <summary>
	/// Because this list is static, every instance shares it; MaxSubtitleOnShow sets only its
	/// initial capacity of 3, not a cap on its size.
	/// </summary>
	static private List<string> WaitingToShowSubtitle = new List<string>(MaxSubtitleOnShow);
    static private float LastShowSubtitleTime = 0;
    private const int MaxSubtitleOnShow = 3;
    private const float ForceClearSubtitleDuration = 5.0f;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
}
