/*
 * Closes the open chapter's level view and returns the map to the chapter list. The container's
 * mode button and map close objects and the canvas change at once, but the chapter buttons
 * reappear only in the callback after the camera has popped out. At that point a newly opened
 * chapter plays its unlock animation, first auto-moving the map forward when its island sub-index
 * is 0 or less. The newly open marker is then reset so the animation plays once.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Adventure;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.Camera;

namespace LittleEmpire2.GameLogic.Adventure
{
public class AdventureLevelCloseBtn : MonoBehaviour {
	public AdventureLevelCloseBtn() {
	}

	private void OnClick() {
		ChapterContainer container = GameObject.FindObjectOfType<ChapterContainer>();
		AdventureChapterCameraAI cameaAI = (AdventureChapterCameraAI)App.Game.LogicSceneMgr.Camera.CameraAI;
		
		cameaAI.PopFromChapter(() => {
			gameObject.SetActive(false);
			container.ChapterButtonSet.SetActive(true);

			DataSysAdventure dataSys = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys (GlobalType.DataSysAdventure);
			if (dataSys.NewlyOpenInstanceID.HasValue) {
				// Only the first button with the matching InstanceID is animated, and the loop
				// breaks after it.
				foreach (AdventureChapterButton it in container.ChapterButtonSet.transform.GetComponentsInChildren<AdventureChapterButton>()) {
					AdventureChapterButton chapterButton = it;
					if (chapterButton.InstanceID == dataSys.NewlyOpenInstanceID.Value) {
						if(App.Game.ConfigureMgr.InstanceConfMgr.GetIslandSubIndexByID(dataSys.NewlyOpenInstanceID.Value) > 0)
						{
							chapterButton.PlayUnlockAnimation();
						}
						else
						{
							//前移章节位置
							AdventureChapterOperationMgr operationMgr = (AdventureChapterOperationMgr)App.Game.LogicSceneMgr.OperationMgr;
							operationMgr.AutoMoveForward(() => {
								// The button is checked again because the auto-move completes
								// later and the button may have been destroyed by then.
								if(chapterButton != null)
								{
									chapterButton.PlayUnlockAnimation();
								}
							});
						}
						break;
					}
				}
				dataSys.ResetNewlyOpenInstance();
			}
		});
		container.ModeButtonObj.SetActive(true);
		container.ChapterMapCloseObj.SetActive(true);
		container.ChestInfoBoard.SetActive(false);
		container.LevelMaskObj.SetActive(false);

		AdventureLevelCanvas.ActiveCanvas.gameObject.SetActive (false);
	}
}
}
