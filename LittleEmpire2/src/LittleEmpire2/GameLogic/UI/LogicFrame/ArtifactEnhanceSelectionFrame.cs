/*
 * Modal picker for artifacts fed into enhancement, whose selection and block lists live in an
 * EnhanceInputSelectionContainter component on Root. The caller sets ConfirmDelegate and can
 * preset the selection and blocked IDs through the helpers below, all of which read that component
 * from Root. On the confirm message, the selection goes to ConfirmDelegate and the frame closes,
 * first through a confirmation dialog if any chosen artifact has configured quality 4 or higher.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using UnityEngine;
using view;
using LittleEmpire2.GameLogic.UI.LogicFrame;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
	public class ArtifactEnhanceSelectionFrame: GUIFrame
	{
		public Action<List<EnhanceInputSelectionContainter.SelectedEntry>> ConfirmDelegate = null;

		public ArtifactEnhanceSelectionFrame(int id ):
			base(id)
		{
			isModal = true;
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);

			mgr.RegisterHandler(SysUtil.StringToHash("OnArtifactEnhanceSelectionCloseBtn"), new GUIMsgMgr.GUIMsgHandler(OnCloseBtn));
			mgr.RegisterHandler(SysUtil.StringToHash("OnArtifactEnhanceSelectConfirm"), new GUIMsgMgr.GUIMsgHandler(OnConfirmBtn));
	    }
	
		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			mgr.UnRegisterHandler(SysUtil.StringToHash("OnArtifactEnhanceSelectionCloseBtn"), new GUIMsgMgr.GUIMsgHandler(OnCloseBtn));
			mgr.UnRegisterHandler(SysUtil.StringToHash("OnArtifactEnhanceSelectConfirm"), new GUIMsgMgr.GUIMsgHandler(OnConfirmBtn));
			base.UnRegisterHandlers(mgr);
		}

		public override void Active()
		{
			base.Active();
			CallWapperFunction("RefreshUI",null);
		}

		void OnCloseBtn(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive(ID);
		}
		void OnConfirmBtn(GUIMsg msg)
		{
			// With no delegate set, or once the frame has closed, the confirm message is ignored.
			if (ConfirmDelegate != null && App.Game.GUIFrameMgr.IsActive(ID))
			{
				EnhanceInputSelectionContainter container = Root.gameObject.GetComponent<EnhanceInputSelectionContainter>();
				var DataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
				var itemDataSys = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;

				bool hasHighQuality = false;
				foreach (var entry in container.SelectedIDs)
				{
					// Each entry is matched to the user's artifact by id, and the scan stops at
					// the first quality of 4 or more; for qualities 2, 5, 3 it checks only two
					// entries.
					var atf = DataSysUser.ViewUser.artifacts.Find(e => e.id == entry.ArtifactId);
					if (atf.GetConfQuality() >= 4)
					{
						hasHighQuality = true;
						break;
					}
				}

				if (hasHighQuality)
				{
					App.Game.GUIFrameMgr.Active((int)GUIFrameID.CommonDialogFrame);
					CommonDialogFrame.Instance.ShowText = MultilanguageMgr.GetMutiText("text_328");
					CommonDialogFrame.Instance.NormalShow = true;
					// The selection is read from the container when the player confirms, not now,
					// and declining leaves this frame open.
					CommonDialogFrame.Instance.OnDialogConfirm += (confirm) =>
					{
						if (confirm)
						{
							ConfirmDelegate(container.SelectedIDs);
							App.Game.GUIFrameMgr.DeActive(ID);
						}

					};
				}
				else
				{
					ConfirmDelegate(container.SelectedIDs);
					App.Game.GUIFrameMgr.DeActive(ID);
				}
			}
		}

		/// <summary>
		/// Replaces rather than merges: the list is emptied before copying, so an empty input
		/// clears the selection.
		/// </summary>
		public void SetSelectedIDs(List<EnhanceInputSelectionContainter.SelectedEntry> selectedIDs)
		{
			var container = Root.gameObject.GetComponent<EnhanceInputSelectionContainter>();
			container.SelectedIDs.Clear();
			container.SelectedIDs.AddRange(selectedIDs);
		}
		public void ClearBlockIDs()
		{
			var container = Root.gameObject.GetComponent<EnhanceInputSelectionContainter>();
			container.BlockIDs.Clear();
		}
		public void AddBlockID(long id)
		{
			var container = Root.gameObject.GetComponent<EnhanceInputSelectionContainter>();
			container.BlockIDs.Add(id);
		}
	}

}
