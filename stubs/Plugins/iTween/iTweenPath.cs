// Stand-in for the iTween path editor's iTweenPath: a named list of points that GetPath finds by name.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	static List<iTweenPath> paths = new List<iTweenPath>();

	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	void OnEnable()
	{
		paths.Add(this);
	}

	void OnDisable()
	{
		paths.Remove(this);
	}

	/// <summary>
	/// The points of the enabled path of that name, whatever its case, or null.
	/// </summary>
	public static Vector3[] GetPath(string requestedName)
	{
		foreach (iTweenPath p in paths)
		{
			if (string.Equals(p.pathName, requestedName, System.StringComparison.OrdinalIgnoreCase)) return p.nodes.ToArray();
		}
		return null;
	}
}
