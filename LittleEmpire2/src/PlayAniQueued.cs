using UnityEngine;

/// <summary>
/// Plays an animator state once a delay has passed, after the state playing now.
/// </summary>
public class PlayAniQueued : MonoBehaviour {

	private string aniName;

	public void Launch(string aniName, float delay)
	{
		this.aniName = aniName;
		CancelInvoke("PlayQueued");
		Invoke("PlayQueued", delay);
	}

	private void PlayQueued()
	{
		Animator animator = GetComponent<Animator>();
		if (animator != null)
		{
			animator.Play(aniName);
		}
	}
}
