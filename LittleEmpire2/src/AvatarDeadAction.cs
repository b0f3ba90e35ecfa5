/*
 * Plays the dead animation if the base layer has it and holds it for six seconds. It then blends
 * back to idle over 0.3 s and reports completion one second later; Break blends to idle and stops
 * the pending timer.
 */
using System.Collections;
using UnityEngine;

public class AvatarDeadAction : HomeAvatarAction
{
    private IEnumerator currentCor;
    public override void Execute()
    {
        string motion = "dead";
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
        float wait = 6;
        yield return new WaitForSeconds(wait);
        AI.heroAnimator.CrossFade("idle", 0.3f);
        yield return new WaitForSeconds(1f);
        Finish();
    }

    public override void Break()
    {
        AI.heroAnimator.CrossFade("idle", 0.3f);
        AI.StopCoroutine(currentCor);
    }
}
