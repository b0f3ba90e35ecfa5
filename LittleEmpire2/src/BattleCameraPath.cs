/*
 * Moves its GameObject to a position, either with an iTween tween or at once. On arrival it tells
 * the active Battle3DState which move type finished, then fires CompleteCallback.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.GameState;
using UnityEngine;
using System;

public class BattleCameraPath : MonoBehaviour
{
    private Battle3DState.EBattleCameraMoveType currentType;

    public Action CompleteCallback;

    public void MoveTo(Vector3 position, float lookAtZ, float time, Battle3DState.EBattleCameraMoveType type, bool useTween = true)
    {
        currentType = type;

        // Stops any running tween first so an earlier move can no longer fight this one or fire
        // its own completion.
        iTween.Stop(gameObject); 

        if (useTween)
        {
            // iTween calls ITweenUpdate and ITweenComplete by name, so renaming those methods
            // silently drops the completion report.
            iTween.MoveTo(gameObject, iTween.Hash("position", position, "time", time, "easetype", iTween.EaseType.easeInOutExpo, "onupdate", "ITweenUpdate", "oncomplete", "ITweenComplete"));
        }
        else
        {
            transform.position = position;
            // An instant move still reports completion, synchronously, inside MoveTo.
            ITweenComplete();
        }
    }

    void ITweenUpdate()
    {
    }

    void ITweenComplete()
    {
        (App.Game.GameStateMgr.ActiveState as Battle3DState).CameraMoveComplete(currentType);
        if (CompleteCallback != null)
        {
            Action callback = CompleteCallback;
            // The callback is cleared before it runs, so each one fires for only one move.
            CompleteCallback = null;
            callback();
        }
    }
}
