/*
 * Base class for avatar actions. Init stores the avatar object and a completion callback, and
 * subclasses override Execute and Break. Finish invokes the callback, which HomeAvatarAI uses to
 * schedule the next action.
 */
using UnityEngine;

public class HomeAvatarAction {
    protected GameObject heroModle;
    protected System.Action onFinishCall;

    private HomeAvatarAI _ai;
    protected HomeAvatarAI AI {
        get {
            if (_ai != null)
                return _ai;
            if (heroModle != null) {
                _ai = heroModle.GetComponent<HomeAvatarAI>();
            }
            return _ai;
        }
    }

    public virtual void Init(GameObject obj, System.Action call = null) {
        heroModle = obj;
        onFinishCall = call;
    }

    public virtual void Execute() {

    }

    public virtual void Break() {

    }

    public virtual void Finish() {
        if (onFinishCall != null) {
            onFinishCall();
        }
    }
}
