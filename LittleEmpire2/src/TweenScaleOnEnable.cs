using UnityEngine;

/// <summary>
/// Plays the TweenScale curve over 0.2 seconds each time the object is enabled.
/// </summary>
public class TweenScaleOnEnable : MonoBehaviour
{
    TweenScale tween;
    private float scaleTotalTime = 0.2f;
    private float curveSampleLength;
	// Use this for initialization
	void Start ()
	{
	    tween = GetComponent<TweenScale>();
	    // Maps 0 to 0.2 seconds onto curve time 0 to 1, a factor of 5.
	    curveSampleLength = 1f/scaleTotalTime;
	}

    void OnEnable()
    {
        StartTween();
    }

    void StartTween()
    {
        isTweening = true;
        time = 0;
    }

    private float time;
    private bool isTweening = false;
	// Update is called once per frame
	void Update ()
	{
	    if (isTweening)
	    {
	        // One more frame is evaluated after time passes 0.2, with time held at 0.2 so the
	        // curve is sampled at 1.
	        if (time > scaleTotalTime)
	        {
                time = scaleTotalTime;
	            isTweening = false;
	        }
	       // X and Y share one sample, so the scale stays uniform with z fixed at 1.
	       var x = tween.animationCurve.Evaluate(time*curveSampleLength);
            var y = tween.animationCurve.Evaluate(time * curveSampleLength);
	        transform.localScale = new Vector3(x, y, 1);
	        time += Time.deltaTime;
	    }
	}
}
