using UnityEngine;
using UnityEngineInternal;

namespace LittleEmpire2.GameLogic.Agent.Kinematics{
	/// <summary>
	/// 围绕中心点随机漫游控制器
	/// </summary>
	public class XDataWanderingController : MonoBehaviour
	{
		/// <summary>
		/// Set in the inspector; serialized values on prefabs override the defaults below.
		/// </summary>
		public bool HasSoarAnimation;
		/// <summary>
		/// 本体
		/// </summary>
		public Transform targetMark;
		/// <summary>
		/// 两段式领路
		/// </summary>
		public Transform targetLead;
		/// <summary>
		/// 围绕中心点
		/// </summary>
		public float Radius = 5000f;//毫米
		
		/// <summary>
		/// 速度
		/// </summary>
		public float Speed = 1f;//毫米/s
		/// <summary>
		/// 飞行速度调整下限
		/// </summary>
		public float MinSpeed = 1f;
		/// <summary>
		/// 飞行速度调整上限
		/// </summary>
		public float MaxSpeed = 3f;
		
		/// <summary>
		/// 旋转速度(phi)
		/// </summary>
		public float RotateSpeed = Mathf.PI / 2f;
		
		/// <summary>
		/// 飞行动画的播放速率
		/// </summary>
		public float FlapSpeed = 0.5f;//循环次数/秒
		
		/// <summary>
		/// Binding is keyed by GetType().Name, so renaming this class changes the key it registers
		/// under.
		/// </summary>
		void Awake()
		{
			SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
		}

		// Use this for initialization
		void Start ()
		{
		}
	}
}
