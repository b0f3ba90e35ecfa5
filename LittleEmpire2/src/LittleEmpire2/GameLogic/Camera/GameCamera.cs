using UnityEngine;

namespace LittleEmpire2.GameLogic.Camera
{
	/// <summary>
	/// The logic scene's camera: the scene's Unity camera and the camera AI that drives it. Only
	/// one AI is active at a time.
	/// </summary>
	public class GameCamera
	{
		private CameraAI cameraAI;

		public UnityEngine.Camera UnityCamera { get; set; }

		public GameObject Go
		{
			get { return UnityCamera.gameObject; }
		}

		/// <summary>
		/// Setting another AI, or null, deactivates the current one first.
		/// </summary>
		public CameraAI CameraAI
		{
			get { return cameraAI; }
			set
			{
				if (cameraAI != null && cameraAI != value)
				{
					cameraAI.DeActive();
				}
				cameraAI = value;
			}
		}

		public bool Orthographic
		{
			get { return UnityCamera.orthographic; }
			set { UnityCamera.orthographic = value; }
		}

		public float OrthographicSize
		{
			get { return UnityCamera.orthographicSize; }
			set { UnityCamera.orthographicSize = value; }
		}

		public Vector3 Position
		{
			get { return Go.transform.position; }
			set { Go.transform.position = value; }
		}

		public Quaternion Rotation
		{
			get { return Go.transform.rotation; }
			set { Go.transform.rotation = value; }
		}

		public float Near
		{
			get { return UnityCamera.nearClipPlane; }
			set { UnityCamera.nearClipPlane = value; }
		}

		public float Far
		{
			get { return UnityCamera.farClipPlane; }
			set { UnityCamera.farClipPlane = value; }
		}

		/// <summary>
		/// Makes the AI of the given CamAID and activates it with the parameter. The battle
		/// observer and the two adventure maps have their own AIs; every other view is a NormalCamAI.
		/// </summary>
		public void ActiveCameraAI(int id, CameraAIParam param)
		{
			DeactiveCameraAI();
			CameraAI ai;
			if (id == CamAID.CAM_BATTLE_OB)
			{
				ai = new BattleObserveCamAI(id, this);
			}
			else if (id == CamAID.CAM_ADVENTURE)
			{
				ai = new AdventureChapterCameraAI(id, this);
			}
			else if (id == CamAID.CAM_ALLIANCE_ADVENTURE)
			{
				ai = new AllianceAdventureCamAI(id, this);
			}
			else
			{
				ai = new NormalCamAI(id, this);
			}
			ai.Active(param);
			cameraAI = ai;
		}

		public void DeactiveCameraAI()
		{
			if (cameraAI != null)
			{
				cameraAI.DeActive();
				cameraAI.Release();
				cameraAI = null;
			}
		}

		public void LateUpdate()
		{
			if (cameraAI != null && UnityCamera != null)
			{
				cameraAI.LateUpdate();
			}
		}
	}
}
