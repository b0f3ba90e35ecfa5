using UnityEngine;
using System;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.LogicObjs;

public class PathGenerator : MonoBehaviour {
	
	Vector3[] path;
	private bool willDestory = false;
		
	// This is where we store our randomly generated Path
	// constants for path generation

	private Vector3 rootPosition;	// The root of the wand
	/// <summary>
	/// The path has pointCount+2 points: the root, pointCount randomized points and the target.
	/// </summary>
	private int pointCount = 6;		// the number of random points in the * overall * path - this should be even
	private float pathLength = 5;	// the length of the overall path
	private float pointDeviation = 1; 	// how bumpy the line is
	private Vector3 targetPostion = Vector3.zero;
	private Vector3 dir = Vector3.right;

	// Use this for initialization
	void Start () 
	{
	}
	
	void OnDrawGizmos()
	{
		if(path != null && path.Length > 0)
		{ 
			iTween.DrawPath(path);
		}
	}
	
	void Update(){
		int times = 33;
		// This computes a value that is never stored or used.
		float f = UnityEngine.Random.Range(1f,100000f);
		for (int i = 0; i<times; i++)
		{
			f -= UnityEngine.Random.Range(1,10);
		}
		for (int i = 0; i<times; i++)
		{
			f += UnityEngine.Random.Range(1,10);
		}
		for (int i = 0; i<times; i++)
		{
			f /= UnityEngine.Random.Range(1,10);
		}
		for (int i = 0; i<times; i++)
		{
			f *= UnityEngine.Random.Range(1,10);
		}
	}

	//------------------
	// Generate a Randomly Wonky Path
	void GenerateRandomPath() {

		// The path starts one unit above this object.
		rootPosition = transform.position + new Vector3(0, 1, 0);

		// init the path
		path = new Vector3[pointCount + 2];
		
		// the length of each segment
		float segmentLength = pathLength / pointCount ;

		// The first point in the path is the root
		path[0] = rootPosition;
		
		// the last point in the path is the target
		path[pointCount+1] = targetPostion;

		// randomize the path points
		for(int i = 1; i < pointCount+1; i++){

			// the base linear point, we need to randomize this
			Vector3 tempPoint = Vector3.Lerp(rootPosition, targetPostion, ((float) i)/((float)pointCount));

			// distort the y and z axis only
			float pointDeviationZ = tempPoint.z + UnityEngine.Random.Range ( -pointDeviation, pointDeviation );
			float pointDeviationY = tempPoint.y + UnityEngine.Random.Range ( -pointDeviation, pointDeviation );

			// set the new path point
			path[i] = new Vector3(tempPoint.x, pointDeviationY, pointDeviationZ);
		}
		
	}

	void NewTarget()
	{
		// With an empty list Range(0,0) returns 0 and no element matches, so the old target stays.
		List<LogicObj> ls = App.Game.LogicSceneMgr.GetLogicObjsByType(200);

		int index = UnityEngine.Random.Range(0,ls.Count);
		int nowIndex = 0;
		foreach (LogicObj logicObj in ls) 
		{
			if(nowIndex == index)
			{
				targetPostion = logicObj.Go.transform.position + new Vector3(0, 1, 0);
				dir = targetPostion - transform.position;
				// pathLength is set here but not read by GenerateRandomPath, which spans root to
				// target.
				pathLength = Vector3.Distance(targetPostion, transform.position);
			}
			nowIndex++;
		}
	}

	/// <summary>
	/// iTween's oncomplete calls Done by name, so the flight keeps repeating to a new target until
	/// CloseImageBall.
	/// </summary>
	void Done()
	{
		FireImageBall();
	}
	//------------------
	// Iterate
	private void FireImageBall(){

		if (willDestory) 
		{
			// Destroyed one second after the flight that follows CloseImageBall ends.
			Destroy(gameObject,1f);
		}
		else 
		{
			NewTarget();
			GenerateRandomPath();
			iTween.MoveTo(gameObject, iTween.Hash("path", path, "time", 2, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "Done", "looptype", iTween.LoopType.none));
		}
	}
	//------------------
	// Clean Up Everything
	private void CloseImageBall(){
		willDestory = true;
	}
}
