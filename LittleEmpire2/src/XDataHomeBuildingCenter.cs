using UnityEngine;

/// <summary>
/// Home scene data: buildings and their name anchors kept as parallel arrays, camera, scale,
/// blocker, walk plane, and walk and run speeds.
/// </summary>
public class XDataHomeBuildingCenter : MonoBehaviour
{
    /// <summary>
    /// 内城包含的建筑模型
    /// </summary>
    public GameObject[] Buildings;

    /// <summary>
    /// 建筑名称挂载点
    /// </summary>
    public Transform[] Names;

    /// <summary>
    /// 堡垒相机
    /// </summary>
    public Camera GlobalCamera;

    /// <summary>
    /// 战场比例,方便适配
    /// </summary>
    public float scale;

    /// <summary>
    /// 用于挡住建筑物的那块透明挡板
    /// </summary>
    public GameObject BlockObj;

    /// <summary>
    /// 在游戏场景中规定的角色可以行走的地面
    /// </summary>
    public Transform WalkPlane;

    /// <summary>
    /// 行走速度
    /// </summary>
    public float HeroWalkSpeed = 1f;

    /// <summary>
    /// 奔跑速度
    /// </summary>
    public float HeroRunSpeed = 1f;

    void Awake()
    {
        // Registered under its type name on wake; both speeds default to 1 unless the inspector
        // sets them.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// 重置主角位置
    /// </summary>
    public void OnResetHero()
    {
    }


}
