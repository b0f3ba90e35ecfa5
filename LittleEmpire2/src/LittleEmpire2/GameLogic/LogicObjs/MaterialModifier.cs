/*
 * Attached to an object so it can change that object's renderer materials through instance copies
 * and clean them up. ModifySkinnedMeshMaterial adds it once, with every skinned mesh renderer
 * below, inactive ones included. Execute copies the materials on its first call and runs the given
 * delegate on each copy. OnDestroy destroys the copies and puts the saved shared material back on
 * this object's own Renderer.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
	public class MaterialModifier : MonoBehaviour
	{
		private Material sharedMaterial;
		private Renderer[] renderers;
		private Material[] materials;

		void OnDestroy()
		{
			// The copies are destroyed only if Execute ever made them; the shared material saved
			// from the first renderer is then restored on this object's own Renderer, if it has
			// one.
			if(materials != null)
			{
				foreach (var item in materials) 
				{
					Object.Destroy(item);
				}
				materials = null;
				if(GetComponent<Renderer>() != null)
				{
					GetComponent<Renderer>().material=sharedMaterial;
				}
			}
		}
		
		public void SetRenderer(Renderer[] renderers)
		{
			this.renderers=renderers;
		}

		/// <summary>
		/// Before Execute has made the copies, this and SetShader do nothing.
		/// </summary>
		public void SetColor(Color color)
		{
			if(materials!=null)
			{
				foreach (var item in materials) 
				{
                    item.color = color;
				}
			}
		}
	
		public void SetShader(Shader shader)
		{
			if(materials!=null)
			{
				foreach (var item in materials) 
				{
                    item.shader = shader;
				}
			}
		}

		public delegate void Modify(Material material);

		public void Execute (Modify modifier)
		{
			if(renderers != null)
			{
				if(materials == null)
				{
					// The copies are made once and reused by later calls. renderers[0] is read
					// here, so the array needs at least one element the first time.
					materials=new Material[renderers.Length];
					for (int i=0;i<renderers.Length;i++) 
					{
						materials[i]=renderers[i].material;
					}
					sharedMaterial= renderers[0].sharedMaterial;
				}
				if(modifier!=null)
				{
					foreach (var item in materials) 
					{
						modifier(item);
					}
				}
			}
		}

		public static MaterialModifier ModifySkinnedMeshMaterial(GameObject go, Modify modify)
		{
			MaterialModifier mdf = go.GetComponent<MaterialModifier>();
			if (mdf == null)
			{
				mdf = go.AddComponent<MaterialModifier>();
				// The renderer list is set only when the component is first added; later calls
				// keep the original list and copies.
				var skinMeshs = go.GetComponentsInChildren<SkinnedMeshRenderer>(true);
				mdf.SetRenderer(skinMeshs);
			}
			
			mdf.Execute (modify);
			return mdf;

		}
	}

}
