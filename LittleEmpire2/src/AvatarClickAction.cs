/*
 * Plays a randomly chosen reaction animation, either play or hurt, if the animator's base layer
 * has that state. After a random wait of one to six seconds it returns the avatar to idle and
 * reports completion to the owning AI.
 */
using System.Collections;
using UnityEngine;

public class AvatarClickAction : HomeAvatarAction
{
    private IEnumerator currentCor;
    private enum SkillEnum
    {
        play = 0,
        hurt = 1,
        enumCount = 2
    }
    public override void Execute()
    {
        // The integer Range excludes its upper bound, so the code is 0 or 1 and never enumCount.
        int skillCode = UnityEngine.Random.Range(0, (int)SkillEnum.enumCount);
        string motion = ((SkillEnum)skillCode).ToString();
        var hasSkill = AI.heroAnimator.HasState(0, Animator.StringToHash(motion));
        if (hasSkill)
        {
            AI.heroAnimator.CrossFade(motion, 0.04f);
        }
        currentCor = finishLater();
        AI.StartCoroutine(currentCor);
    }

    private IEnumerator finishLater()
    {
        float wait = UnityEngine.Random.Range(1f, 6f);
        yield return new WaitForSeconds(wait);
        Finish();
    }

    public override void Break()
    {
        AI.heroAnimator.CrossFade("idle", 0.04f);
        AI.StopCoroutine(currentCor);
    }

    public override void Finish()
    {
        Break();
        base.Finish();
    }
}
