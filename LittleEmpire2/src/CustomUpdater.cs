using UnityEngine;

/// <summary>
/// Runs the handed procedure on its object every frame.
/// </summary>
public class CustomUpdater : MonoBehaviour {

	public delegate void UpdateProcHandler(GameObject obj);

	public UpdateProcHandler UpdateProc;

	void Update()
	{
		if (UpdateProc != null)
		{
			UpdateProc(gameObject);
		}
	}
}
