/*
 * Tracks which GUI frames are shown and in what order, and defers open and close requests until
 * the next Update. Active and DeActive only record ids in activeQueue and deActiveQueue. In
 * Update, SyncActives moves those ids into or out of activeList, the ordered list of shown frames
 * with the topmost last, and assigns draw depths. UpdateActiveList then places frames along the z
 * axis and decides whether the shared asset bar camera is on. The Android back button is offered
 * to shown frames from the top down, and PushStoreFrame and PopStoreFrame save shown frame ids per
 * user on a stack and reopen them later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using Guide;

namespace LittleEmpire2.GameLogic.UI
{
    public class GUIFrameMgr
    {
        /// <summary>
        /// Created by InitAssetBarUI and null until then; SetMainAssetBarActive does nothing while
        /// it is null.
        /// </summary>
        private GameObject mainAssetBar;
        /// <summary>
        /// Disabled when created; UpdateActiveList enables it only while a modal frame asks for the
        /// resource bar or the last frame in activeList has needNotice set.
        /// </summary>
        private UnityEngine.Camera mainAssetBarCamera;

        public void SetMainAssetBarActive(bool active)
        {
            if (null != mainAssetBar)
            {
                mainAssetBar.SetActive(active);
            }
        }

        /// <summary>
        /// Frames currently shown, in stacking order. The back button handler, SyncActives depth
        /// assignment and GetTopMostModelFrame all treat the last entry as the topmost.
        /// </summary>
        private List<int> activeList = new List<int>();
        /// <summary>
        /// Ids passed to Active that are not yet shown. SyncActives drains it, and a DeActive call
        /// made before that cancels the pending open.
        /// </summary>
        private List<int> activeQueue = new List<int>();
        /// <summary>
        /// Ids asked to close that still sit in activeList until SyncActives removes them;
        /// PushStoreFrame leaves these out of its snapshot.
        /// </summary>
        private List<int> deActiveQueue = new List<int>();

        private GUIMsgMgr msgMgr = new GUIMsgMgr();

        /// <summary>
        /// AcitveRestore activates every id listed here and then empties the list.
        /// </summary>
        private List<int> frameNeedRestore = new List<int>();
        
        /// <summary>
        /// Raised only when no guide is running and no shown frame handled the Android back button.
        /// </summary>
        public event Action UnprocessedBackButton;

        /// <summary>
        /// One saved snapshot: the view user's id at push time and the frame ids to reopen for that
        /// user.
        /// </summary>
        private class FrmsInfo
        {
            public long UserId;

            public List<int> Frms = new List<int>();
        }

        /// <summary>
        /// Snapshots from PushStoreFrame, newest on top; PopStoreFrame unwinds it down to the
        /// current user's newest entry.
        /// </summary>
        private Stack<FrmsInfo> frameNeedRestoreStack = new Stack<FrmsInfo>();

        /// <summary>
        /// Ids that PopStoreFrame skips when reopening frames; the list is cleared at the end of
        /// each pop that gets past its early return.
        /// </summary>
        private List<int> ignorePopFrameIdList = new List<int>();

        /// <summary>
        /// Extra ids that PopStoreFrame opens after the restored snapshot; cleared together with
        /// the stack.
        /// </summary>
        public List<int> additionNeedPopFrames = new List<int>();

        private GUIFrameBuilder frameBuilder = new GUIFrameBuilder();
        public GUIMsgMgr GUIMsgMgr
        {
            get { return msgMgr; }
        }
        public GUIFrameBuilder GUIFrameBuilder
        {
            get { return frameBuilder; }
        }

        

        public void Start()
        {
            msgMgr.Start();
            App.InputMgr.OnAndroidBackButton += OnAndroidBackButton;
        }

        public void InitAssetBarUI() {
            // The bar is loaded from Resources, moved 1000 units along forward and kept across
            // scene loads. Its camera draws at depth 99 but stays off until UpdateActiveList
            // enables it.
            mainAssetBar = UnityEngine.Object.Instantiate(Resources.Load("MainAssetBar")) as GameObject;
            mainAssetBar.transform.position += 1000 * Vector3.forward;
            mainAssetBarCamera = mainAssetBar.GetComponentInChildren<UnityEngine.Camera>();
            mainAssetBarCamera.depth = 99;
            mainAssetBarCamera.enabled = false;
            UnityEngine.Object.DontDestroyOnLoad(mainAssetBar);
        }

        /// <summary>
        /// While a guide is running the press is ignored. Otherwise frames are asked from the top
        /// of activeList down, and the first one whose OnAndroidBackButton returns true ends the
        /// search.
        /// </summary>
        private void OnAndroidBackButton()
        {
            if (!GuideManager.Instance().InGuide)
            {

                bool getBackBtnResult = false;

                //check the top frame
                for (int i = activeList.Count - 1; i >= 0 && !getBackBtnResult; i--)
                {
                    getBackBtnResult = GetFrame(activeList[i]).OnAndroidBackButton();
                }

                if (!getBackBtnResult)
                {
                    if (UnprocessedBackButton != null)
                    {
                        UnprocessedBackButton();
                    }
                }
            }
            else
            {
                //不处理引导时的按键
            }
        }

        public void Shutdown()
        {
            App.InputMgr.OnAndroidBackButton -= OnAndroidBackButton;
            // Frames are deactivated directly here, with no close animation and without going
            // through deActiveQueue.
            foreach (var id in activeList)
            {
                GetFrame(id).DeActive();
            }
            activeList.Clear();
            msgMgr.Shutdown();
        }

        /// <summary>
        /// Closes every shown frame at once except id 1000. If 1000 was shown it becomes the only
        /// entry of activeList, so SyncActives keeps refusing queued frames while it stays there.
        /// </summary>
        public void CloseAllActiveFrm() {
            bool attachedOpen = false;
            foreach (var id in activeList) {
                if (id != 1000) {
                    GetFrame(id).DeActive();
                }
                else {
                    attachedOpen = true;
                }
            }
            activeList.Clear();
            if (attachedOpen) {
                activeList.Add(1000);
            }
        }
        /// <summary>
        /// Closes at once every shown frame whose id is not in ecepts, with no close animation; the
        /// frames that stay keep their relative order. An empty ecepts closes them all.
        /// </summary>
        public void CloseAllActiveFrmEcept(params int[] ecepts) {

            foreach (var item in activeList)
            {
                int id = item;
                if (Array.FindIndex(ecepts, e => e == id) == -1)
                {
                    GetFrame(id).DeActive();
                }
            }       

			// The removal is done after the loop because a List cannot be modified while foreach
			// iterates over it.
			activeList.RemoveAll(e => Array.FindIndex(ecepts, f => f == e) == -1);
        }

        /// <summary>
        /// Queued requests are applied first, and frames are laid out again only when SyncActives
        /// reports a change to activeList. After that, messages are dispatched and every shown
        /// frame is updated.
        /// </summary>
        public void Update()
        {
            if (SyncActives())
            {
                UpdateActiveList();
            }
            msgMgr.Update();
            int count = activeList.Count;
            if (count > 0)
            {
                // Frames are updated from the bottom of the stack to the top.
                for (int i = 0; i < count; i++)
                {
                    int id = activeList[i];
                    GetFrame(id).Update();
                }
            }
        }

        /// <summary>
        /// Frames come from the GUIFrameID registry; Active and DeActive treat a null result as an
        /// unknown id and do nothing.
        /// </summary>
        public GUIFrame GetFrame(int id)
        {
            return GUIFrameID.GetFrame(id);
        }

		public void AcitveRestore()
		{
			foreach (var id in frameNeedRestore)
			{
				Active(id);
			}
			frameNeedRestore.Clear();
		}

		/// <summary>
		/// Despite the name, the id is added to additionNeedPopFrames rather than to the stack, and
		/// PopStoreFrame opens it after the snapshot.
		/// </summary>
		public void PushOneAdditionFrameToRestoreStack(int frameId)
		{
			additionNeedPopFrames.Add(frameId);
		}
        
        public void SetOneIgnorePopFrameId(int frameId)
        {
            ignorePopFrameIdList.Add(frameId);
        }

        /// <summary>
        /// Records the shown frames so they can be reopened later. Frames already queued to close
        /// and the ids in the switch are left out, and nothing is pushed if no frame remains.
        /// Example: with activeList [3, 294, 7] and 7 queued to close, only [3] is pushed, tagged
        /// with the current view user's id.
        /// </summary>
        public void PushStoreFrame()
        {
            FrmsInfo frmsInfo = new FrmsInfo();
            var frms = new List<int>();
            foreach (var item in activeList)
            {
                if (deActiveQueue.Contains(item))
                {
                    continue;
                }
                switch(item)
                {
                    case 294:
                    case 305:
                    case 365:
                    case 205:
                    case 204:
                    case 190:
                    case 213:
                    case 109:
                    case 299:
                    case 217:
                    case 290:
                    case 244:
                    case 354:
                    case 207:
                    case 119:
                        continue;
                }
                frms.Add(item);
            }

            if (frms.Count== 0)
            {
                return;
            }
                
            frmsInfo.Frms = frms;
            // The snapshot is tagged with the id of the view user that DataSysUser holds at push
            // time.
            var dataSysUser = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
            frmsInfo.UserId = dataSysUser.ViewUser.userInfo.id;
            frameNeedRestoreStack.Push(frmsInfo);
        }

        public void ClearFrameNeedRestoreStack()
        {
            frameNeedRestoreStack.Clear();
        }

        /// <summary>
        /// 当ChangeAccFrame 关闭时，及账号登录成功时推出多余的Frame
        /// </summary>
        public void PopStoreFrame()
        {
            // The method returns early only when both the stack and the extra list are empty; in
            // that case ignorePopFrameIdList is not cleared and still applies to the next pop.
            if (frameNeedRestoreStack.Count == 0 && additionNeedPopFrames.Count == 0)
            {
                return;
            }

            var dataSysUser = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
            // needCheckUserId is true only if some snapshot belongs to the current view user.
            // Otherwise nothing is popped, _frmsInfo stays an empty FrmsInfo, and only the extra
            // frames open.
            bool needCheckUserId = false;
            foreach (var item in frameNeedRestoreStack)
            {
                if (item.UserId == dataSysUser.ViewUser.userInfo.id)
                {
                    needCheckUserId = true;
                    break;
                }
            }

            FrmsInfo _frmsInfo = new FrmsInfo();
            if (needCheckUserId)
            {
                // Snapshots pushed above the current user's newest entry are popped and dropped.
                // Example: a stack holding B, A, B from the top down, with A logged in, pops B and
                // then A, and restores A's frames; the remaining B is cleared at the end.
                while (true)
                {
                    _frmsInfo = frameNeedRestoreStack.Pop();
                    if (_frmsInfo == null || _frmsInfo.UserId == dataSysUser.ViewUser.userInfo.id)
                    {
                        break;
                    }
                }
            }

            if (_frmsInfo != null)
            {
                foreach (var frm in _frmsInfo.Frms)
                {
                    if (ignorePopFrameIdList.Contains(frm))    //trick code-- if OtherServerUserFrm hide on close one, error can occur when switch Account
                    {
                        continue;
                    }
                    // Restored frames skip their show animation once.
                    GetFrame(frm).IgnoreShowAniOnce = true;
                    Active(frm);
                }
            }

            foreach (var frm in additionNeedPopFrames)
            {
                if (ignorePopFrameIdList.Contains(frm))    //trick code-- if OtherServerUserFrm hide on close one, error can occur when switch Account
                {
                    continue;
                }
                // Extra frames open through the normal queue with their usual show animation.
                Active(frm);
            }
            
            // All restore state is reset here, so each snapshot is used at most once and older
            // snapshots are dropped.
            ignorePopFrameIdList.Clear();
            additionNeedPopFrames.Clear();
            ClearFrameNeedRestoreStack();
        }

        /// <summary>
        /// 因为ChangeAccFrame是无更新Frame，强行推出来，解决需要无缝登录某个账号时，玩家点右上角其他小图标，在服务器返回后强行Push
        /// </summary>
        public void PushAccountLoginFrame()
        {
            // Frame 101 is queued like any other frame and appears on the next Update.
            Active(101);
        }

        /// <summary>
        /// Queues a frame to open on the next Update and starts its loading with TestLoad. If a
        /// close is pending for it, the frame is deactivated now and taken out of activeList, so it
        /// is reopened and moves to the top. A frame that is already shown and not closing is left
        /// alone. Calling this twice before Update queues the id twice, but SyncActives opens it
        /// only once. Returns the frame, or null for an unknown id.
        /// </summary>
        public GUIFrame Active(int id)
        {
            GUIFrame frame = GetFrame(id);
            if (frame == null)
                return null;
            if (deActiveQueue.Contains(id))
            {
                GetFrame(id).DeActive();
                deActiveQueue.Remove(id);
                activeList.Remove(id);
            }
            if (!activeList.Contains(id))
            {
                activeQueue.Add(id);
                frame.TestLoad();
            }
            return frame;
        }

        /// <summary>
        /// A frame with a show animation whose close animation has not finished only starts that
        /// animation and returns without being queued, unless forceWithOutAni is set. A frame that
        /// is not shown just has its pending open cancelled. Repeated requests are stored once in
        /// deActiveQueue.
        /// </summary>
        public void DeActive(int id, bool forceWithOutAni = false)
        {
            GUIFrame frame = GetFrame(id);
            if (frame == null)
                return;

            //player some guiframe will show with animation need to process animationend callback
            //so if playing this animation, let it notify its close
            if (!forceWithOutAni && frame.HaveShowAni && !frame.IsCloseAniDone)
            {
                //close animation not play 
                frame.PlayCloseAnimation();
                return;
            }

            if (!activeList.Contains(id))
            {
                if (activeQueue.Contains(id))
                {
                    activeQueue.Remove(id);
                }
                return;
            }
            if (!deActiveQueue.Contains(id))
            {
                deActiveQueue.Add(id);
            }
        }

        /// <summary>
        /// Frames waiting to open count as active, and frames waiting to close still count as
        /// active.
        /// </summary>
        public bool IsActive(int id)
        {
            return activeList.Contains(id) || activeQueue.Contains(id);
        }

        public bool IsOtherFrmActive()
        {
            return false;
        }
        /// <summary>
        /// Closes every shown or pending frame except ids 294 and 328, and drops all restore
        /// snapshots. The closing goes through DeActive, so close animations still apply.
        /// </summary>
        public void CloseNonNiewbieFrames()
        {
            // For a pending frame, DeActive finds it missing from activeList and removes it from
            // activeQueue.
            CloseNonNewbieFrames(activeQueue);
            CloseNonNewbieFrames(activeList);
            ClearFrameNeedRestoreStack();
        }

        private void CloseNonNewbieFrames(List<int> ids)
        {
            if (ids.Count > 0)
            {
                // The ids are copied first because DeActive may remove entries from the list being
                // walked.
                int[] list = ids.ToArray();
                for (int i = 0; i < list.Length; i++)
                {
                    int frameId = list[i];

                    CloseNonNiewbieFrame(frameId);
                }
            } 
        }

        private void CloseNonNiewbieFrame(int frameId)
        {
            switch (frameId)
            {
                case 294:
                case 328:
                    break;
                default:
                    DeActive(frameId);
                    break;
            }
        }

        /// <summary>
        /// Only shown frames are searched, from the top down, so a modal frame still waiting in
        /// activeQueue is not found.
        /// </summary>
        public GUIFrame GetTopMostModelFrame()
        {
            if (activeList.Count > 0)
            {
                for (int i = activeList.Count - 1; i >= 0; i--)
                {
                    GUIFrame frame = GetFrame(activeList[i]);
                    if (frame.IsModal)
                    {
                        return frame;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A non-modal frame is returned whenever it exists. A modal frame is returned only if it
        /// is the topmost shown modal frame; otherwise the result is null.
        /// </summary>
        public GUIFrame GetNewbieTargetFrame(int frameId)
        {
            GUIFrame frame = GetFrame(frameId);
            if (frame != null)
            {
                if (frame.IsModal)
                {
                    if (frame == GetTopMostModelFrame())
                    {
                        return frame;
                    }
                }
                else
                {
                    return frame;
                }
            }
            return null;
        }

        #region privite method
        /// <summary>
        /// Applies queued closes first and then queued opens, and returns true if activeList
        /// changed.
        /// </summary>
        private bool SyncActives()
        {
            bool changed = false;
            if (deActiveQueue.Count > 0)
            {
                int[] list = deActiveQueue.ToArray();
                for (int i = 0; i < list.Length; i++)
                {
                    int id = list[i];
                    deActiveQueue.Remove(id);
                    if (activeList.Remove(id))
                    {
                        // DeActive is called only on frames that are still active, so frames
                        // already deactivated elsewhere are skipped.
                        if (GetFrame(id).IsActive)
                        {
                            GetFrame(id).DeActive();
                        }

                        changed = true;
                    }
                }
            }
            if (activeQueue.Count > 0)
            {
                // minDepth starts at the TopDepth of the current topmost frame so that new modal
                // frames are stacked above it.
                int minDepth = 0;
                if (activeList.Count > 0)
                {
                    GUIFrame frame = GetFrame(activeList[activeList.Count - 1]);
                    minDepth = (int)frame.TopDepth;
                }
                int[] list = activeQueue.ToArray();
                for (int i = 0; i < list.Length; i++)
                {
                    int id = list[i];
                    activeQueue.Remove(id);
                    if (!activeList.Contains(id))
                    {
                        GUIFrame frame = GetFrame(id);
                        // While id 1000 is the last entry of activeList, each queued frame is
                        // deactivated and dropped instead of being shown.
                        if ((activeList.Count > 0) && (activeList[activeList.Count - 1] == 1000)) {
                            frame.DeActive();
                            continue;
                        }
                        activeList.Add(id);
                        // A frame that is already active joins activeList with its depth
                        // unchanged.
                        if (!frame.IsActive)
                        {
                            // A non-modal frame gets depth 10 plus its position in activeList. A
                            // modal frame gets 50 more, raised if needed to one above the previous
                            // modal top. Example: with two frames shown and a top TopDepth of 80,
                            // a new modal third frame gives minDepth 81 and topDepth 13 + 50 = 63,
                            // which is raised to 82. minDepth then takes this frame's TopDepth so
                            // that the next modal frame in the same batch goes above it.
                            int topDepth = 10 + activeList.Count;
                            if (frame.IsModal)
                            {
                                minDepth++;
                                topDepth += 50;
                                if (minDepth + 1 > topDepth)
                                {
                                    topDepth = minDepth + 1;
                                }
                                frame.SetDepth(topDepth);
                                minDepth = (int)frame.TopDepth;
                            }
                            else
                            {
                                frame.SetDepth(topDepth);
                            }
                            frame.Active();
                            frame.Camera.enabled = true;
                        }
                        changed = true;
                    }
                }
            }
            return changed;
        }
        
        /// <summary>
        /// Places shown frames from the bottom up, each 5 units further toward negative z than the
        /// one before it: the first at 0, the second at -5, the third at -10. Frames whose Root is
        /// gone are queued to close. DeActive only touches the queues, so activeList is not
        /// modified while foreach walks it.
        /// </summary>
        private void UpdateActiveList()
        {
            Vector3 pos = Vector3.zero;
            bool assentBarOn = false;
            bool top = false;
			foreach (var id in activeList)
			{
                GUIFrame item = GetFrame(id);

                if (null == item.Root)
                {
                    DeActive(id);
                    continue;
                }
                
                // assentBarOn follows the last modal frame that states eNeed or eNotNeed; any
                // other value leaves it unchanged.
                if (item.IsModal) 
				{
					switch (item.NeedResBarType) {
					case(ENeedResBarType.eNeed):
						assentBarOn = true;
						break;
					case(ENeedResBarType.eNotNeed):
						assentBarOn = false;
						break;
					}
				}

				// This flag is overwritten on every pass, so only the needNotice of the last frame
				// in activeList counts.
				top = item.needNotice;

                // Frame 336 is reset to depth 99 on every layout pass.
                if (item.ID == 336) {
                    item.SetDepth(99);
                }
                                
                bool enableAttach = false;
                // While its host frame is active, an attached frame takes the host's position and
                // turns its own camera off. pos still advances for the attached frame.
                if (item.AttachID != 0)
                {
                    GUIFrame attach = GetFrame(item.AttachID);
                    if (attach.IsActive)
                    {
                        item.SetPosition(attach.GetPosition());
                        item.Camera.enabled = false;
                        enableAttach = true;
                    }
                }
                if (!enableAttach)
                {
                    item.SetPosition(pos);
                }

                pos -= Vector3.forward * 5;
            }

			// The asset bar camera and the MainUIFrame bars are updated only while MainUIFrame is
			// shown.
			if (null != MainUIFrame.Instance && MainUIFrame.Instance.IsActive) {
				mainAssetBarCamera.enabled = assentBarOn || top;

                MainUIFrame.Instance.SetResBartoTop(assentBarOn);
				MainUIFrame.Instance.SetNoticetoTop(top);
			}
        }
        #endregion

    }
}
