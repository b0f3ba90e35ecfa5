using UnityEngine;

/// <summary>
/// A level's node on the adventure map; the level selector moves to the one picked.
/// </summary>
public class LevelNode : MonoBehaviour
{
}
