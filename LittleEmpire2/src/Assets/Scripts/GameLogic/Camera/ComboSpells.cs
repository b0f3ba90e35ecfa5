using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;

namespace Assets.Scripts.GameLogic.Camera
{
	/// <summary>
	/// The battle camera's combo shot: for the spell's duration the camera turns to the caster and
	/// the freezing camera is on; then both go back. While it runs it is enabled, and the battle
	/// camera AI leaves the camera to it.
	/// </summary>
	public class ComboSpells : MonoBehaviour
	{
		private GameObject cameraGo;
		private GameObject freezingCamera;
		private Quaternion originRotation;
		private float timeLeft;

		public void Initiate(GameObject cameraGo, GameObject freezingCamera)
		{
			this.cameraGo = cameraGo;
			this.freezingCamera = freezingCamera;
			enabled = false;
		}

		public void Combo(LogicObj owner, float duration)
		{
			if (!enabled)
			{
				originRotation = cameraGo.transform.rotation;
			}
			timeLeft = duration;
			if (owner != null && owner.Go != null)
			{
				cameraGo.transform.LookAt(owner.Go.transform);
			}
			if (freezingCamera != null)
			{
				freezingCamera.SetActive(true);
			}
			enabled = true;
		}

		/// <summary>
		/// Puts the spell's effect object on the caster.
		/// </summary>
		public void Attach(LogicObj owner, GameObject go)
		{
			if (owner != null && owner.Go != null && go != null)
			{
				go.transform.parent = owner.Go.transform;
				go.transform.localPosition = Vector3.zero;
			}
		}

		private void Update()
		{
			timeLeft -= Time.deltaTime;
			if (timeLeft > 0)
			{
				return;
			}
			cameraGo.transform.rotation = originRotation;
			if (freezingCamera != null)
			{
				freezingCamera.SetActive(false);
			}
			enabled = false;
		}
	}
}
