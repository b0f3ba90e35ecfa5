/*
 * Walks or runs the avatar along a random heading for a random distance, bounded by the computed
 * distance to the walk-area edge. A lazily added TweenPosition does the movement, and its finish
 * callback ends the action. The walk or run speed sets the tween's duration.
 */
using LittleEmpire2.GameLogic.Operation;
using UnityEngine;

public class AvatarMoveAction : HomeAvatarAction
{
    private float HeroWalkSpeed = 2.6f;
    //跑步的参考速度
    private float HeroRunSpeed = 8f;

    private TweenPosition _heroTweenPos;
    /// <summary>
    /// The tween is created on first use and then reused, so its finish callback is registered
    /// once. The getter returns null while no model is set.
    /// </summary>
    private TweenPosition heroTweenPos
    {
        get
        {
            if (_heroTweenPos != null)
                return _heroTweenPos;
            if (heroModle != null)
            {
                _heroTweenPos = heroModle.AddComponent<TweenPosition>();
                _heroTweenPos.AddOnFinished(() =>
                {
                    Finish();
                });
            }
            return _heroTweenPos;
        }
    }

    public override void Execute()
    {
        RandomMove();
    }

    private void RandomMove()
    {
        //随机夹角角度
        float hypotenuse = 0;
        var p = new Vector2(heroModle.transform.localPosition.x, heroModle.transform.localPosition.z);
        var angleBR = HomeOperationMgr.SignedAngleBetween(Vector2.up, AI.corBr - p, true);
        var angleTR = HomeOperationMgr.SignedAngleBetween(Vector2.up, AI.corTr - p, true);
        var angleTL = HomeOperationMgr.SignedAngleBetween(Vector2.up, AI.corTl - p, true);
        var angleBL = HomeOperationMgr.SignedAngleBetween(Vector2.up, AI.corBl - p, true);
        int realAngle = 0;
        // Headings are redrawn until the edge is at least 2 units away, so an avatar near a wall
        // never takes a tiny step. The model is rotated to each candidate heading.
        while (hypotenuse < 2)
        {
            realAngle = UnityEngine.Random.Range(0, (int)360);
            heroModle.transform.eulerAngles = new Vector3(0, realAngle, 0);
            if (0 <= realAngle && realAngle < angleBL)
            {
                // The distance along the heading is the perpendicular gap to the facing edge
                // divided by the cosine of the angle off that edge. For example, a gap of 3 at 60
                // degrees gives 6. The last sector reuses this first edge.
                hypotenuse = (AI.corBl.y - p.y) / Mathf.Cos(Mathf.Deg2Rad * realAngle);
            }
            else if (angleBL <= realAngle && realAngle < angleTL)
            {
                hypotenuse = (AI.corTl.x - p.x) / Mathf.Cos(Mathf.Deg2Rad * (realAngle - 90));
            }
            else if (angleTL <= realAngle && realAngle < angleTR)
            {
                hypotenuse = (p.y - AI.corTl.y) / Mathf.Cos(Mathf.Deg2Rad * (realAngle - 180));
            }
            else if (angleTR <= realAngle && realAngle < angleBR)
            {
                hypotenuse = (p.x - AI.corTr.x) / Mathf.Cos(Mathf.Deg2Rad * (realAngle - 270));
            }
            else if (angleBR <= realAngle && realAngle < 360)
            {
                hypotenuse = (AI.corBl.y - p.y) / Mathf.Cos(Mathf.Deg2Rad * (realAngle - 360));
            }
            hypotenuse = Mathf.Abs(hypotenuse);
        }
        //随机0到夹角角度对应的直角边的长度，方向由角度确定
        float hyLen = UnityEngine.Random.Range(Mathf.Max(hypotenuse / 2, 2), hypotenuse);
        p.x += Mathf.Sin(Mathf.Deg2Rad * realAngle) * hyLen;
        p.y += Mathf.Cos(Mathf.Deg2Rad * realAngle) * hyLen;

        bool isRunning = false;
        float secs = hyLen / HeroWalkSpeed;
        // Only moves longer than 10 units may run, with even odds. For example, 12 units takes
        // about 4.6 s walking or 1.5 s running.
        if (hyLen > 10)
        {
            isRunning = UnityEngine.Random.Range(0, 2) == 0;
        }
        if (isRunning)
        {
            AI.heroAnimator.CrossFade("run", 0.04f);
            secs = hyLen / HeroRunSpeed;
        }
        else
        {
            AI.heroAnimator.CrossFade("walk", 0.04f);
        }

        heroTweenPos.enabled = true;
        heroTweenPos.from = heroModle.transform.localPosition;
        heroTweenPos.to = new Vector3(p.x, 0, p.y);
        heroTweenPos.ResetToBeginning();
        heroTweenPos.duration = secs;
    }

    public override void Break()
    {
        heroTweenPos.enabled = false;
        AI.heroAnimator.CrossFade("idle", 0.04f);
    }

    public override void Finish()
    {
        Break();
        base.Finish();
    }
}
