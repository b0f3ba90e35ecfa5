using UnityEngine;

/// <summary>
/// The marker of the picked level on the adventure map.
/// </summary>
public class LevelSelector : MonoBehaviour
{
	public void MoveTo(LevelNode node)
	{
		transform.position = node.transform.position;
	}
}
