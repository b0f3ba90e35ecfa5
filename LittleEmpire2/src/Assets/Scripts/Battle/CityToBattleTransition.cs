/*
 * Flies the city camera into a battle. Execute starts the camera lerp and, at the same time, loads
 * the "zc01" scene additively; once the lerp is past halfway, it calls onBlurStart once. When the
 * lerp ends, Finish waits in half-second steps until the scene has loaded and, if needPlayback was
 * set, until SetPlayback has supplied data. It then runs onFinished, cleans the app, enters the
 * battle and destroys this component.
 */
using System;
using System.Collections;
using LittleEmpire2;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using VALRORIO.Data;
using UnityEngine;
using Assets.Scripts.GameLogic.Camera;

namespace Assets.Scripts.Battle
{
	public class CityToBattleTransition : MonoBehaviour
	{
		private Battle3DState.EBattleType battleType;
		private bool sceneLoaded;
		private Action onFinished;
		private MyMotionBlur blur;

		private bool needPlayback;
		private PlaybackData playback;

		public void SetPlayback(PlaybackData playback)
		{
			this.playback = playback;
		}

		/// <summary>
		/// Builds a bezier path from the camera's current position to targetTransform, with
		/// controlPoint taken relative to the start. A rotation lerp is added only when
		/// lerpRotation is true. The method does nothing when there is no camera AI.
		/// </summary>
		public void Execute(Battle3DState.EBattleType battleType,
			Transform targetTransform, Vector3 controlPoint, bool needPlayback,
			Action onBlurStart, Action onFinished, float duration, bool lerpRotation = true)
		{
			var cameraAI = App.Game.LogicSceneMgr.Camera.CameraAI;
			if (cameraAI != null)
			{
				var current = cameraAI.Camera.Go.transform;
				var position = new BezierPositionLerp(current.position, targetTransform.position,
				                                      current.position + controlPoint);
				FocusRotationLerp rotation = null;
				if (lerpRotation)
				{
					rotation = new FocusRotationLerp(current.rotation, current, targetTransform);
				}
				Execute(battleType, needPlayback, onBlurStart, onFinished, duration, position, rotation);
			}
		}

		public void Execute(Battle3DState.EBattleType battleType, bool needPlayback,
			Action onBlurStart, Action onFinished, float duration, IPositionLerp positionLerp, IRotationLerp rotationLerp)
		{
			this.battleType = battleType;
			this.needPlayback = needPlayback;
			this.onFinished = onFinished;

			var cameraAI = App.Game.LogicSceneMgr.Camera.CameraAI;
			if (cameraAI != null)
			{
				UICommon.ShowNetWait(false);

				cameraAI.LerpTo(positionLerp, rotationLerp, duration, () =>
				                                                      {
																		  StartCoroutine(Finish());
				                                                      },
				                (process) =>
				                     {
										 // Cleared after its call, so later progress reports do
										 // not run it again.
										 if(process > 0.5f)
										 if(null != onBlurStart && null == blur)
										 {
											 onBlurStart();
											 onBlurStart = null;
										 }
				                     });

				StartCoroutine(LoadScene());
			}
		}

		private IEnumerator LoadScene()
		{
			yield return LevelMgr.LoadAdditiveAsync("zc01");
			sceneLoaded = true;
		}

		private IEnumerator Finish()
		{
			// If needPlayback is set and SetPlayback is never called, this loop keeps waiting.
			while (!sceneLoaded || (needPlayback && playback == null))
			{
				yield return new WaitForSeconds(0.5f);
			}
			if (blur != null)
				blur.enabled = false;
			if (onFinished != null)
			{
				onFinished();
				onFinished = null;
			}

			App.Clean();
			Battle3DState.EnterBattle(battleType, playback, false, false, true);

			playback = null;

			UICommon.HideNetWait();
			Destroy(this);
		}
	}
}
