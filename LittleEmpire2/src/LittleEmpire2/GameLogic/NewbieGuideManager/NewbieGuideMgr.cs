using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.NewbieGuideManager
{
	/// <summary>
	/// Runs the newbie guide: the guide list CurNbListGid goes step by step through its
	/// PBGuideDetailConf entries, and one pointer guide is active at a time. The weak guides are
	/// pointer hints that screens switch on and off by their id.
	/// </summary>
	public class NewbieGuideMgr
	{
		/// <summary>
		/// While true the player must follow the guide; a network error turns it off.
		/// </summary>
		public bool Force;
		private int step;
		private Dictionary<int, WeakNewbieGuide> weakGuides = new Dictionary<int, WeakNewbieGuide>();

		public int CurNbListGid { get; set; }
		public WeakNewbieGuide ActiveNewbieGuide { get; private set; }

		public bool HasNewGuide
		{
			get { return CurNbListGid != 0; }
		}

		public void Init()
		{
			Shutdown();
		}

		/// <summary>
		/// Shows the pointer of the current step, unless one is already up.
		/// </summary>
		public void TryStartStep()
		{
			if (!HasNewGuide || ActiveNewbieGuide != null)
			{
				return;
			}
			if (App.Game.ConfigureMgr.GetGuideDetailConf(CurNbListGid, step) == null)
			{
				CurNbListGid = 0;
				Force = false;
				return;
			}
			Activate(new WeakNewbieGuide());
		}

		/// <summary>
		/// The current step is done: its pointer goes and the next step starts; after the last
		/// step the guide list is over.
		/// </summary>
		public void NextStep()
		{
			Deactivate();
			if (HasNewGuide)
			{
				step++;
				TryStartStep();
			}
		}

		public void SetWeakNewbieguide(int id, bool show)
		{
			WeakNewbieGuide guide;
			if (show)
			{
				if (!weakGuides.TryGetValue(id, out guide))
				{
					guide = new WeakNewbieGuide();
					guide.StateId = App.Game.GameStateMgr.ActiveState.ID;
					weakGuides[id] = guide;
				}
				Deactivate();
				Activate(guide);
			}
			else if (weakGuides.TryGetValue(id, out guide) && guide == ActiveNewbieGuide)
			{
				Deactivate();
			}
		}

		private void Activate(WeakNewbieGuide guide)
		{
			ActiveNewbieGuide = guide;
			guide.Start();
		}

		private void Deactivate()
		{
			if (ActiveNewbieGuide != null)
			{
				ActiveNewbieGuide.Exit();
				ActiveNewbieGuide = null;
			}
		}

		public void Update()
		{
			if (ActiveNewbieGuide != null)
			{
				ActiveNewbieGuide.Update();
			}
		}

		public void Shutdown()
		{
			Deactivate();
			weakGuides.Clear();
			CurNbListGid = 0;
			step = 0;
			Force = false;
		}
	}
}
