using UnityEngine;

/// <summary>
/// Carries no inspector references and only passes its GameObject to CodeUpdateManager.bind under
/// its runtime class name in Awake.
/// </summary>
public class XDataHeroSelectFrameWrapper : MonoBehaviour
{

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

	// Use this for initialization
	private void Start ()
    {
	
	}
}
