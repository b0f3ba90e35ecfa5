/*
 * Stores an int index. Awake registers its game object with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataRecruitLotteryItem : MonoBehaviour
{
    public int index;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
	public void SendClickMessage()
	{
	}
}
