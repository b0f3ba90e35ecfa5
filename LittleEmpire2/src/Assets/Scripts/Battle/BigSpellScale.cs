/*
 * Gives an object a short pop. Over duration seconds its uniform scale rises along a sine to 1.5
 * times the starting x scale, then over 0.15 seconds it eases back along a cosine. After that the
 * component removes itself, and OnDestroy restores the starting scale.
 */
using UnityEngine;

namespace Assets.Scripts.Battle
{
	internal class BigSpellScale : MonoBehaviour
	{
		public float duration = 0.7f;
		private float initialScale;
		private float scale;
		private float time;
		private bool scaleUp = true;

		private void Start()
		{
			initialScale = transform.localScale.x;
		}

		private void OnDestroy()
		{
			transform.localScale = new Vector3(initialScale, initialScale, initialScale);
		}

		/// <summary>
		/// Takes over the phase but not initialScale, which Start reads from this object's own
		/// transform.
		/// </summary>
		public void Copy(BigSpellScale copy)
		{
			duration = copy.duration;
			scale = copy.scale;
			time = copy.time;
			scaleUp = copy.scaleUp;
		}

		private void Update()
		{
			if (scaleUp)
			{
				time += Time.deltaTime;
				if (time > duration)
				{
					ScaleDown();
				}
				else
				{
					var rate = time/duration*Mathf.PI*0.5f;
					scale = initialScale*(1 + Mathf.Sin(rate)*0.5f);
					transform.localScale = new Vector3(scale, scale, scale);
				}
			}
			else
			{
				time += Time.deltaTime;
				if (time > duration)
				{
					Destroy(this);
				}
				else
				{
					var rate = time/duration*Mathf.PI*0.5f;
					var s = initialScale + (scale - initialScale)*Mathf.Cos(rate);
					transform.localScale = new Vector3(s, s, s);
				}
			}
		}

		private void ScaleDown()
		{
			scaleUp = false;
			duration = 0.15f;
			time = 0;
		}
	}
}
