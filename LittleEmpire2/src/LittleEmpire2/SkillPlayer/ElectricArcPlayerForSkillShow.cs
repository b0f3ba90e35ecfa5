/*
 * Draws a LineRenderer arc from the renderer's own position to a target point. LaunchElectricArc
 * enables the arc and schedules CloseArc after finishTime seconds. While the arc is enabled,
 * Update moves both endpoints every frame and, once more than reTexTime seconds have gone by,
 * jumps the material's horizontal texture offset to a random value so the arc flickers.
 */
using UnityEngine;

namespace LittleEmpire2.SkillPlayer
{
	public class ElectricArcPlayerForSkillShow : MonoBehaviour
	{
		public LineRenderer electricArc;

		public float reTexTime = 0.1f;
		
		public float finishTime = 2f;

		Vector3 targetPosition = Vector3.zero;
	
		float reTexTimer;
		void Awake()
		{
			// If no renderer was assigned in the inspector, the LineRenderer on the same object is
			// used.
			if(null == electricArc)
			{
				electricArc = GetComponent<LineRenderer>() ;
			}
		}
		// Use this for initialization
		void Start ()
		{
		}
		
		// Update is called once per frame
		void Update ()
		{
			if(null != electricArc && electricArc.enabled)
			{
				electricArc.SetPosition(0, electricArc.transform.position) ;
				electricArc.SetPosition(1, targetPosition);
				if(reTexTimer > reTexTime)
				{
					reTexTimer = 0f ;
					// Because this changes sharedMaterial, every renderer that shares the material
					// also flickers.
					electricArc.sharedMaterial.mainTextureOffset = new Vector2(UnityEngine.Random.value, electricArc.sharedMaterial.mainTextureOffset.y);
				}else{
					reTexTimer += Time.deltaTime ;
				}
			}			
		}

		public void LaunchElectricArc(Vector3 target)
		{
			this.Invoke("CloseArc", this.finishTime);
			this.targetPosition = target;
			this.electricArc.enabled = true;
		}

		void CloseArc()
		{
			this.electricArc.enabled = false;
		}
	}
}
