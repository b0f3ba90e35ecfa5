using UnityEngine;
using System;

public class XDataHomeBuildingData : MonoBehaviour
{
	/// <summary>
	/// Building type value used to identify which building this object is.
	/// </summary>
	public HomeBuildingType Type;
	
	/// <summary>
	/// 能点击的标记
	/// </summary>
	public GameObject Indicator;
	
	/// <summary>
	/// 上锁的物件
	/// </summary>
	public GameObject LockedObj;
	
	/// <summary>
	/// 未锁的物件
	/// </summary>
	public GameObject OpendObj;

	void Awake()
	{
		// Registered under its type name on wake.
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
