/*
 * Holds a rank name label, a UITable and a reward prefab object, and binds its GameObject to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataCrossPvpRewardItem : MonoBehaviour
{
	public UILabel RankName;
    public UITable TabCtl;
    public GameObject GoPrefabReward;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
}
