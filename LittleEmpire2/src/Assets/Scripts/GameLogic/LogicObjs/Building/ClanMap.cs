using System;
using System.Collections.Generic;
using LittleEmpire2;
using UnityEngine;
using view;

namespace Assets.Scripts.GameLogic.LogicObjs.Building
{
	/// <summary>
	/// What the alliance war island shows: the alliance's war status.
	/// </summary>
	public class ClanMapInfo
	{
		public ClanMapInfo(PBAllianceWarStatus status)
		{
			Status = status;
		}

		public PBAllianceWarStatus Status { get; private set; }
	}

	/// <summary>
	/// The alliance war island: a base for each cell of the shown alliance's war layout, column by
	/// column, under its "Bases" child; a click on a base reports the base's index.
	/// </summary>
	public class ClanMap : MonoBehaviour
	{
		/// <summary>
		/// The rotation that the camera looks at a base with.
		/// </summary>
		public static readonly Quaternion cameraRotation = Quaternion.Euler(45f, 0f, 0f);

		public Transform[] Bases = new Transform[0];

		public event Action<int> OnHeroClick;

		private void Awake()
		{
			Transform root = transform.Find("Bases");
			List<Transform> bases = new List<Transform>();
			for (int i = 0; root != null && i < root.childCount; i++)
			{
				bases.Add(root.GetChild(i));
			}
			Bases = bases.ToArray();
		}

		/// <summary>
		/// Shows as many bases as the layout has cells.
		/// </summary>
		public void Refresh(ClanMapInfo info)
		{
			int cells = 0;
			if (info.Status != null && info.Status.wayLayout != null)
			{
				foreach (PBViewAllianceWarLayout.PBColumn column in info.Status.wayLayout.columns)
				{
					cells += column.cells.Count;
				}
			}
			for (int i = 0; i < Bases.Length; i++)
			{
				Bases[i].gameObject.SetActive(i < cells);
			}
		}

		private void Update()
		{
			if (OnHeroClick == null || !Input.GetMouseButtonDown(0))
			{
				return;
			}
			GameObject hit = App.Game.LogicSceneMgr.GetRaycastGo(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
			for (int i = 0; hit != null && i < Bases.Length; i++)
			{
				if (hit.transform == Bases[i] || hit.transform.IsChildOf(Bases[i]))
				{
					OnHeroClick(i);
					return;
				}
			}
		}
	}
}
