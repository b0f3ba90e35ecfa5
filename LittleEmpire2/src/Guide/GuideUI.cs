/*
 * Builds the on-screen guide for a step; GuideManager picks the implementation by item type. The
 * click implementation spawns an arrow prefab and keeps resizing and moving it over the target.
 * The drag implementation places the arrow once over the drag source. The scenario implementation
 * hides the main UI, opens the scenario frame after a short delay and advances the guide when the
 * story finishes.
 */
using UnityEngine;
using System.Collections;
using Random = UnityEngine.Random;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;

namespace Guide
{
	public abstract partial class GuideUI
	{
		protected GuideItem item;

		public abstract GameObject GenerateGuideUI(GuideItem item);
	}

	public class GuideUITestImp : GuideUI
	{
		/// <summary>
		/// The item is kept in the field so checkTargetNull can restart this step if the target
		/// disappears.
		/// </summary>
		override public GameObject GenerateGuideUI(GuideItem item)
		{
            this.item = item;

			GameObject target = item.TargetObject;
			GameObject guideTip = UnityEngine.Object.Instantiate(Resources.Load("GuideUI_Arrow")) as GameObject;
			// Adding the empty GuideBehaviour gives the arrow object a host for the follow
			// coroutine, so the coroutine stops when the arrow is destroyed.
			MonoBehaviour m = guideTip.AddComponent<GuideBehaviour>();
			m.StartCoroutine(SetArrow(target, guideTip));

			UILabel label = guideTip.GetComponentInChildren<UILabel>();
                // An empty TipString hides the label; otherwise the text is a localisation key
                // passed to GetMutiText.
                if (label != null)
                {
                    if (item.TipString != null && item.TipString.Length > 0)
                    {
                        label.gameObject.SetActive(true);
                        label.text = LittleEmpire2.MultilanguageMgr.GetMutiText(item.TipString);
                    }
                    else
                    {
                        label.gameObject.SetActive(false);
                    }
                }

			return guideTip;
		}

		/// <summary>
		/// Follows the target: the first five passes wait one frame each, and every later pass
		/// waits 0.1 seconds, so a moving target is tracked closely at first and then more cheaply.
		/// The loop ends only when the target is destroyed.
		/// </summary>
		IEnumerator SetArrow(GameObject target, GameObject arrowObj)
		{
			int sameTimes = 0;
			while (true)
			{
				if (checkTargetNull(target))
				{
					break;
				}

				var orgPos = target.transform.position;

				Vector3 guidePos;
				int width;
				int height;
                CaculateTargetPosSize(target, out guidePos, out width, out height);

                // The arrow sprite is sized 10 units larger than the target in each dimension.
                arrowObj.GetComponent<UISprite>().width = width + 10;
                arrowObj.GetComponent<UISprite>().height = height + 10;

				arrowObj.transform.position = guidePos;

				if (sameTimes < 5)	// delay check
				{
					yield return null;
				}
				else
				{
					yield return new WaitForSeconds(0.1f);
				}

				if (checkTargetNull(target))
				{
					break;
				}

				++sameTimes;
			}
		}

        /// <summary>
        /// On a destroyed target, removes the overlay and runs the stored item's DoGuide again, so
        /// the step starts over; returning true ends the follow loop.
        /// </summary>
        protected bool checkTargetNull(GameObject target)
		{
			if (target == null)
			{
				Debug.LogError("Check target is NULL.");
				GuideManager.Instance().DestroyGuideUI();
				GuideManager.Instance().behaviour.StartCoroutine(item.DoGuide());

				return true;
			}

			return false;
		}
	}

	public class DragGuideUIImp : GuideUI
	{
		/// <summary>
		/// Placed once with no follow coroutine, so the arrow stays where FromObj was when the step
		/// began.
		/// </summary>
		override public GameObject GenerateGuideUI(GuideItem pass)
		{
			DragGuideItem item = (DragGuideItem)pass;

			GameObject target = item.FromObj;
			GameObject guideTip = UnityEngine.Object.Instantiate(Resources.Load("GuideUI_Arrow")) as GameObject;

			Vector3 guidePos;
			int width;
			int height;
            CaculateTargetPosSize(target, out guidePos, out width, out height);

			guideTip.GetComponent<UISprite>().width = width + 10;
			guideTip.GetComponent<UISprite>().height = height + 10;

			guideTip.transform.position = guidePos;

			UILabel label = guideTip.GetComponentInChildren<UILabel>();
				if (label != null)
				{
					if (item.TipString != null && item.TipString.Length > 0)
					{
						label.gameObject.SetActive(true);
						label.text = LittleEmpire2.MultilanguageMgr.GetMutiText(item.TipString);
					}
					else
					{
						label.gameObject.SetActive(false);
					}
				}

			return guideTip;
		}
	}

    public class ScenarioGuideUIImp : GuideUI
	{
		override public GameObject GenerateGuideUI(GuideItem pass)
		{
            bool closeMain = false;
            // Remembers whether the main UI was open so the finish handler reopens it only in that
            // case.
            if (LittleEmpire2.App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.MainUIFrame).IsActive)
            {
                closeMain = true;
                LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MainUIFrame, false);
            }

			ScenarioGuideItem item = (ScenarioGuideItem)pass;
			ScenarioFrame instance = ScenarioFrame.Instance;
            instance.Config = LittleEmpire2.App.Game.ConfigureMgr.ScenarioConfMgr.QueryConfig(item.StoryGid);

            // The scenario frame is activated 0.3 seconds after this call, on the guide host's
            // coroutine runner.
            GuideManager.Instance().behaviour.StartCoroutine(showScenario());
            
			instance.OnFinish += () =>
			{
                if (closeMain)
                {
                    MainUIFrame.Instance.DisableClick = true;
                    LittleEmpire2.App.Game.GUIFrameMgr.Active((int)GUIFrameID.MainUIFrame);
                }
				GuideManager.Instance().NextStep();
			};
			// Null is returned because the scenario frame itself is the visible UI for this step.
			return null;
		}

        System.Collections.IEnumerator showScenario()
        {
            yield return new WaitForSeconds(0.3f);
            LittleEmpire2.App.Game.GUIFrameMgr.Active((int)GUIFrameID.ScenarioFrame);
        }
	}


}
