// Stand-in for the iTween path editor's iTweenPath: a named list of points that GetPath finds by name.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	static Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();

	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	void OnEnable()
	{
		paths[pathName.ToLower()] = this;
	}

	void OnDisable()
	{
		if (paths.TryGetValue(pathName.ToLower(), out iTweenPath p) && p == this) paths.Remove(pathName.ToLower());
	}

	/// <summary>
	/// The points of the enabled path of that name, or null.
	/// </summary>
	public static Vector3[] GetPath(string requestedName)
	{
		iTweenPath p;
		return requestedName != null && paths.TryGetValue(requestedName.ToLower(), out p) ? p.nodes.ToArray() : null;
	}
}
