/*
 * Public, mutable start settings for a camera AI. BattleObserveCamAI.Active reads the position,
 * rotation, near and far planes, middleSize and the OnCameraUpdate handler.
 */
using System;
using LittleEmpire2;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Camera
{
	class NormalCamAIParam : CameraAIParam
	{
		public Vector3 positon = Vector3.zero;
		public Quaternion rotation = Quaternion.identity;
		public float scaleSpeed = 0.04f;
		public float moveSpeed = 1.5f;
		public float moveAcceler = -0.01f;
		public float AutoMoveSpeed = 30;
		public float near = 0.3f;
		public float far = 10000;
		public float maxSize = 0;
		public float middleSize = 0;
		public float minSize = 0;
		public bool movingIn = true;
		public System.Action<float> OnCameraUpdate;
	}
}
