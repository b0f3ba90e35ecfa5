/*
 * Moves its GameObject around the iTweenPath named "myPath", repeating every 10 seconds, while
 * facing a point 5% further along the path.
 */
using UnityEngine;

public class CameraTween : MonoBehaviour
{

    public float percentage;
    public Vector3[] myPath;

	public CameraTween()
	{
	}
	
	void Start()
    {
	    myPath = iTweenPath.GetPath("myPath");
	    // A looping linear ValueTo drives percentage from 0 to 1 through SlidePercentage, which
	    // iTween calls by name.
	    iTween.ValueTo(gameObject, iTween.Hash("from", 0,
	                                           "to", 1,
	                                           "time", 10,
	                                           "easetype", iTween.EaseType.linear,
	                                           "onupdate", "SlidePercentage",
	                                           "looptype", iTween.LoopType.loop));
	}

    void LateUpdate()
    {

        iTween.PutOnPath(gameObject, myPath, percentage);
        // Past 0.95 the look-ahead wraps to the path start; at 0.97 the camera faces the point at
        // 0.02.
        if (percentage > 0.95)
        {
            transform.LookAt(iTween.PointOnPath(myPath, (percentage + 0.05f) - 1));
        }
        else
        {
            transform.LookAt(iTween.PointOnPath(myPath, (percentage + 0.05f)));
        }
    }

    void SlidePercentage(float p)
    {
        percentage = p;
    }
}
