using UnityEngine;

/// <summary>
/// 专用于共用一个材质球的对象之间的渲染层级管理
/// </summary>
public class RenderQueueController : MonoBehaviour {

	public int RenderQueue = 4000;

	void Awake()
	{
		XDataRenderQueueController mXData = GetComponent<XDataRenderQueueController>();
		if (mXData != null)
		{
			this.enabled = mXData.enabled;
			this.RenderQueue = mXData.RenderQueue;
		}
	}

	void Start()
	{
		// Every renderer under the object gets its own material instance at this queue, so the
		// objects that share one material are drawn in their own order.
		foreach (Renderer renderer in GetComponentsInChildren<Renderer>(true))
		{
			foreach (Material material in renderer.materials)
			{
				material.renderQueue = RenderQueue;
			}
		}
	}
}
