/*
 * Leaves the current animation untouched and reports completion after a random wait of one to six
 * seconds; Break cancels that wait.
 */
using System.Collections;
using UnityEngine;

public class AvatarIdleAction : HomeAvatarAction {
    private IEnumerator currentCor;
    public override void Execute() {
        currentCor = finishLater();
        AI.StartCoroutine(currentCor);
    }

    private IEnumerator finishLater() {
        float wait = UnityEngine.Random.Range(1f, 6f);
        yield return new WaitForSeconds(wait);
        Finish();
    }

    public override void Break() {
        AI.StopCoroutine(currentCor);
    }
}
