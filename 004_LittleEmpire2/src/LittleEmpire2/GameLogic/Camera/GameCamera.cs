using UnityEngine;

namespace LittleEmpire2.GameLogic.Camera
{
	/// <summary>
	/// The scene's camera as the camera AIs drive it: its object's position and rotation, and the
	/// projection of its UnityEngine camera; CameraAI is the one steering it now.
	/// </summary>
	public class GameCamera
	{
		private readonly UnityEngine.Camera unityCamera;

		public GameCamera(UnityEngine.Camera unityCamera)
		{
			this.unityCamera = unityCamera;
		}

		public CameraAI CameraAI { get; set; }

		public UnityEngine.Camera UnityCamera
		{
			get { return unityCamera; }
		}

		public GameObject Go
		{
			get { return unityCamera.gameObject; }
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

		public bool Orthographic
		{
			get { return unityCamera.orthographic; }
			set { unityCamera.orthographic = value; }
		}

		public float OrthographicSize
		{
			get { return unityCamera.orthographicSize; }
			set { unityCamera.orthographicSize = value; }
		}

		public float Near
		{
			get { return unityCamera.nearClipPlane; }
			set { unityCamera.nearClipPlane = value; }
		}

		public float Far
		{
			get { return unityCamera.farClipPlane; }
			set { unityCamera.farClipPlane = value; }
		}
	}
}
