// Stand-in for the Spine runtime's SkeletonAnimation: starts its animation and advances its animation state each frame.
using UnityEngine;

public class SkeletonAnimation : MonoBehaviour
{
	public string AnimationName;
	public bool loop;
	public float timeScale = 1f;

	public Spine.AnimationState state = new Spine.AnimationState();

	void Start()
	{
		if (!string.IsNullOrEmpty(AnimationName)) state.SetAnimation(0, AnimationName, loop);
	}

	void Update()
	{
		state.Update(Time.deltaTime * timeScale);
	}
}
