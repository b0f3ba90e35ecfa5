/*
 * Flies the main camera along movePath and aims it at the matching point on lookPath. Both paths
 * are sampled by iTween at the shared progress value percentage, from 0 to 1. Update advances
 * percentage by moveSpeed per second; SlideTo instead tweens it to a chosen value. InitCamera
 * rebuilds both paths from scene objects chosen by grid row count.
 */
using UnityEngine;

public class CameraPath : MonoBehaviour
{

    private GameObject GameCamera;

    public Transform[] movePath;
    public Transform[] lookPath;
    public GameObject lookTarget;       //镜头走的目标

    public float moveSpeed;
    public bool loop;
    public float percentage;

	public CameraPath()
	{
	}
	
	// Use this for initialization
	void Start ()
	{
	    GameCamera = Camera.main.gameObject;
	}
	
	// Update is called once per frame
	void Update () 
    {
	    // With either path empty nothing moves.
	    if (movePath.Length == 0 || lookPath.Length == 0)
	    {
	        return;
	    }

        iTween.PutOnPath(Camera.main.gameObject, movePath, percentage);
        // lookTarget is placed on the look path too, so the gizmo line shows where the camera
        // aims.
        iTween.PutOnPath(lookTarget, lookPath, percentage);          
        GameCamera.transform.LookAt(iTween.PointOnPath(lookPath, percentage));
        // With moveSpeed 0.1 a full pass takes 10 seconds.
        percentage = percentage + (moveSpeed*Time.deltaTime);

	    if (percentage > 1)
	    {
	        // Past the end it restarts at 0 when looping, otherwise it stays at 1.
	        percentage = loop ? 0 : 1;
	    }
	}

    void SlideTo(float position)
    {
        iTween.Stop(gameObject);
        // Tweens percentage to position over 1 second; iTween calls SlidePercentage by name each
        // step.
        iTween.ValueTo(gameObject, iTween.Hash("from", percentage,
                                               "to", position,
                                               "time", 1,
                                               "easetype", iTween.EaseType.easeInOutCubic,
                                               "onupdate", "SlidePercentage"));
    }

    void SlidePercentage(float p)
    {
        percentage = p;
    }

    void OnDrawGizmos()
    {
        iTween.DrawPath(movePath, Color.magenta);
        iTween.DrawPath(lookPath,Color.cyan);
        Gizmos.color = Color.black;
        Gizmos.DrawLine(Camera.main.transform.position,lookTarget.transform.position);
    }

    void InitCamera(int rowNum)
    {

        GameObject lookPositions;
        GameObject movePositions;
        // Row count 5 uses the 5x6 objects; any other value uses the 7x8 ones.
        if (rowNum == 5)
        {
            lookPositions = GameObject.Find("LookTarget5x6");

            movePositions = GameObject.Find("MoveTarget5x6");
        }
        else
        {
            lookPositions = GameObject.Find("LookTarget7x8");
            movePositions = GameObject.Find("MoveTarget7x8");
        }

        // GetComponentsInChildren also returns the parent itself; only transforms whose names
        // contain "Point" are kept, in the order returned.
        Transform[] lookpoints = lookPositions.GetComponentsInChildren<Transform>();
        Transform[] movepoints = movePositions.GetComponentsInChildren<Transform>();
        System.Collections.Generic.List<Transform> lookpath = new System.Collections.Generic.List<Transform>();
        System.Collections.Generic.List<Transform> movepath = new System.Collections.Generic.List<Transform>();
        foreach (Transform point in lookpoints)
        {

            if (point.name.Contains("Point"))
            {
                lookpath.Add(point);
            }

        }

        this.lookPath = lookpath.ToArray();

        foreach (Transform point in movepoints)
        {

            if (point.name.Contains("Point"))
            {
                movepath.Add(point);
            }

        }

        this.movePath = movepath.ToArray();

    }
}
