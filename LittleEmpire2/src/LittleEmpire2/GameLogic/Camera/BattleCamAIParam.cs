/*
 * Percentage settings for a battle camera; all except angle90Percentage default to non-zero
 * values.
 */
using UnityEngine;
namespace LittleEmpire2.GameLogic.Camera
{
	class BattleCamAIParam : CameraAIParam
	{
		public float startPercentage = 0.33f;
		public float preparePercentage = 0.66f;
		public float angle90Percentage;
		public float angle45Percentage = 1f;
	}
}
