/*
 * Holds an integer render queue, 4000 by default, and binds to CodeUpdateManager on Awake.
 */
using UnityEngine;

/// <summary>
/// 专用于共用一个材质球的对象之间的渲染层级管理
/// </summary>
public class XDataRenderQueueController : MonoBehaviour {
	
	public int RenderQueue = 4000;

	void Awake()
	{
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
	}
	
}
