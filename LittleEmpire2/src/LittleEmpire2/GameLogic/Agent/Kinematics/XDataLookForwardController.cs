using UnityEngine;

namespace LittleEmpire2.GameLogic.Agent.Kinematics{
	/// <summary>
	/// 跟随朝向控制器，一般用于物体跟随角色或者唯一视维朝向。
	/// </summary>
	public class XDataLookForwardController : MonoBehaviour
	{
		/// <summary>
		/// Registers under the runtime type name, so a subclass would register under its own name
		/// rather than this one.
		/// </summary>
		void Awake()
		{
			// Awake runs before any Start in the scene, so the binding exists before other
			// objects' Start methods look for it.
			SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
		}

		// Use this for initialization
		void Start ()
		{
		}
		
	}
}
