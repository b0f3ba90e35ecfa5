using UnityEngine;

/// <summary>
/// Logic side of the loot frame, bound by name from XDataLootFrameWrapper. Holds the artifact
/// the synthesis frame sends the player to loot, which the loot rows read to pick their row.
/// </summary>
public class LootFrameWrapper : MonoBehaviour
{
	public static int currentCombineGid = 0;
}
