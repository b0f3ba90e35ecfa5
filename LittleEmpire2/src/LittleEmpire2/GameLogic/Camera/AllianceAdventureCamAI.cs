using UnityEngine;

namespace LittleEmpire2.GameLogic.Camera
{
	/// <summary>
	/// The alliance adventure field's camera: it pans sideways, within PanRange of where it
	/// started.
	/// </summary>
	public class AllianceAdventureCamAI : CameraAI
	{
		private const float PanRange = 200f;
		private const float PanFactor = 0.05f;

		private Vector3 start;

		public AllianceAdventureCamAI(int id, GameCamera gameCamera) : base(id, gameCamera)
		{
		}

		public override void Active(CameraAIParam param)
		{
			start = cam.Position;
		}

		/// <summary>
		/// Pans against the finger by its horizontal screen move.
		/// </summary>
		public void Pan(float screenDeltaX)
		{
			Transform t = cam.Go.transform;
			Vector3 right = new Vector3(t.right.x, 0, t.right.z).normalized;
			float along = Vector3.Dot(t.position - start, right) - screenDeltaX * PanFactor;
			t.position = start + right * Mathf.Clamp(along, -PanRange, PanRange);
		}
	}
}
