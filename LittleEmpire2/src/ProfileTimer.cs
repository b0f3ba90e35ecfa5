/*
 * Stores a start time from Time.realtimeSinceStartup, which the constructor and each Reset set
 * again; LogTimeAndReset calls LogTime and then restarts the timing.
 */
using UnityEngine;

public class ProfileTimer
{
    private float startTime;
    
	public ProfileTimer()
        : base()
	{
        Reset();
		
	}
	

    public void Reset()
    {
        startTime = Time.realtimeSinceStartup;
    }

    public void LogTime(string template)
    {
    }
    
    public void LogTimeAndReset(string template)
    {
        LogTime(template);
        Reset();
    }
}
