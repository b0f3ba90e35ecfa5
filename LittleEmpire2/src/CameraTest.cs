using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;



/// <summary>
/// Holds inspector settings only. Start and Update do nothing.
/// </summary>
public class CameraTest : MonoBehaviour
{
    public Transform AroundPos;
    public float Limit;
    public float Factor;
    public int MoveType;

    public float MinAngle;
    public float MaxAngle;

    public float MinPosX;
    public float MaxPosX;
	
	public CameraTest()
	{
	}
	
	// Use this for initialization
	void Start () 
    {
       

	}
	
	// Update is called once per frame
	void Update () 
    {
        
    }

 
}
