/*
 * Receives click, drag and drag-end events. Only drag end does anything: it clears the private
 * Draging flag.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic;
using LittleEmpire2.SkillPlayer;
using config;
using LittleEmpire2.GameLogic.DataSystem;
using view;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem.Extension;

public class HeroToBattleModel : MonoBehaviour
{
	private bool Draging;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnClick()
	{
	}

	void OnDrag(Vector2 delta)
    {
    }
    void OnDragEnd()
    {
        Draging = false;
    }
}
