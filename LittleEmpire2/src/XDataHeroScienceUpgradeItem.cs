using UnityEngine;

/// <summary>
/// Upgrade row; its fields are plain GameObjects, so callers look up the label and texture
/// components themselves.
/// </summary>
public class XDataHeroScienceUpgradeItem : MonoBehaviour
{
	/// <summary>
	/// 单位名称
	/// </summary>
	public UnityEngine.GameObject NameLabel;
	/// <summary>
	/// 单位头像
	/// </summary>
	public UnityEngine.GameObject textureUI;
	/// <summary>
	/// 单位等级、
	/// </summary>
	public UnityEngine.GameObject LevelLabel;
	/// <summary>
	/// 增益
	/// </summary>
	public UnityEngine.GameObject DescLabel;


	void Awake()
	{
		// Registered under its type name on wake.
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}

	// Use this for initialization
	void Start()
	{
	}
}
