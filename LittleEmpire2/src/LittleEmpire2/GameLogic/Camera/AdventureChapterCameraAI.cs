using System;
using UnityEngine;
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.GameLogic.Camera
{
	/// <summary>
	/// The adventure map's camera: it rides a rail over the islands, one IslandSpacing apart along
	/// the ground direction it looks in from where it starts, and pushes in to a chapter's anchor
	/// and back out.
	/// </summary>
	public class AdventureChapterCameraAI : CameraAI
	{
		public enum CameraState
		{
			Islands,
			InChapter,
		}

		private const float IslandSpacing = 60f;
		private const float MoveDuration = 0.5f;
		private const int IslandCount = 10;

		private Vector3 railStart;
		private Vector3 railDirection;
		private Quaternion railRotation;
		private float railFieldOfView;
		private int island;

		public AdventureChapterCameraAI(int id, GameCamera gameCamera) : base(id, gameCamera)
		{
		}

		public CameraState State { get; private set; }

		public bool DuringChapter
		{
			get { return State == CameraState.InChapter; }
		}

		public override void Active(CameraAIParam param)
		{
			Transform t = cam.Go.transform;
			railStart = t.position;
			railRotation = t.rotation;
			railFieldOfView = cam.UnityCamera.fieldOfView;
			railDirection = new Vector3(t.forward.x, 0, t.forward.z).normalized;
			AdventureChapterCameraParam chapterParam = param as AdventureChapterCameraParam;
			island = chapterParam != null && chapterParam.InitIslandIndex.HasValue ? chapterParam.InitIslandIndex.Value : 0;
			State = chapterParam != null && chapterParam.InChapter ? CameraState.InChapter : CameraState.Islands;
			t.position = IslandPosition(island);
		}

		private Vector3 IslandPosition(int index)
		{
			return railStart + railDirection * (IslandSpacing * index);
		}

		/// <summary>
		/// The island the camera goes back to when the map opens again.
		/// </summary>
		public void SetCameraRestoreIsland(int index)
		{
			island = Mathf.Clamp(index, 0, IslandCount - 1);
			AdventureChapterState.CurrentIslandIndex = island;
			cam.Go.transform.position = IslandPosition(island);
		}

		public void MoveForward(Action callback = null)
		{
			MoveToIsland(island + 1, callback);
		}

		public void MoveBack(Action callback = null)
		{
			MoveToIsland(island - 1, callback);
		}

		private void MoveToIsland(int index, Action callback)
		{
			island = Mathf.Clamp(index, 0, IslandCount - 1);
			AdventureChapterState.CurrentIslandIndex = island;
			LinearLerpTo(IslandPosition(island), railRotation, MoveDuration, callback);
		}

		/// <summary>
		/// Follows a drag: the screen's vertical move slides the camera along the rail.
		/// </summary>
		public void MoveDelta(float screenDeltaY)
		{
			Transform t = cam.Go.transform;
			float along = Vector3.Dot(t.position - railStart, railDirection) - screenDeltaY * 0.1f;
			along = Mathf.Clamp(along, 0, IslandSpacing * (IslandCount - 1));
			t.position = railStart + railDirection * along;
		}

		public void PushToChapter(Vector3 position, Quaternion rotation, float fieldOfView, bool animating, Action callback)
		{
			State = CameraState.InChapter;
			cam.UnityCamera.fieldOfView = fieldOfView;
			if (animating)
			{
				LinearLerpTo(position, rotation, MoveDuration, callback);
				return;
			}
			cam.Go.transform.position = position;
			cam.Go.transform.rotation = rotation;
			if (callback != null)
			{
				callback();
			}
		}

		public void PopFromChapter(Action callback)
		{
			cam.UnityCamera.fieldOfView = railFieldOfView;
			LinearLerpTo(IslandPosition(island), railRotation, MoveDuration, () =>
			{
				State = CameraState.Islands;
				if (callback != null)
				{
					callback();
				}
			});
		}
	}
}
