/*
 * Slides Btn up into place on enable: it starts 100 units below its resting spot, waits a random 0
 * to 0.5, then rises, and OnDisable restores it so the next OnEnable captures the true resting
 * spot.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;

public class BtnAnim : MonoBehaviour
{
    public GameObject Btn;

    private Vector3 Pos;
    private Vector3 OriPos ;
    float T = 0;
    float BeginTime = 0;
	// Use this for initialization
	void Start ()
	{
	    
	}

    void OnEnable()
    {
        BeginTime = Random.Range(0f, 0.5f);
        T = 0;
        OriPos = Btn.transform.localPosition;
        Pos = OriPos;
        Pos.y -= 100.0f;
        Btn.transform.localPosition = Pos;
    }

    void OnDisable()
    {
        Btn.transform.localPosition = OriPos;
    }
	
	// Update is called once per frame
	void Update ()
	{
	    // At 200 per clock delta unit the 100-unit drop takes 0.5 after the delay; once above
	    // rest, the button is snapped there every frame.
	    T += App.Clock.DeltaTimeSec;
	    if (T < BeginTime)
	        return;
	    if (Pos.y > OriPos.y)
	    {
            Btn.transform.localPosition = OriPos;
	    }
	    else
	    {
	        Pos.y += App.Clock.DeltaTimeSec * 200;
            Btn.transform.localPosition = Pos;
	    }
	}
}
