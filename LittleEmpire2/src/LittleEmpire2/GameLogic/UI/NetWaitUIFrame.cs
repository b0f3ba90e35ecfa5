/*
 * A modal waiting overlay for HTTP requests. OnHttpStart opens it unless the whole batch counts as
 * background. OnHttpEnd closes it, and advances the guide first when a guide step is waiting on
 * the network. A batch of exactly one USER request makes Active skip the boat's fade-in. Active
 * fills the waiting label with either the first-login text or a tip from TipLabel, and DeActive
 * resets the first-login flag.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.Base.Network.Http;
using LittleEmpire2.Base.Util;
using rpc;
using LittleEmpire2.GameLogic.DataSystem;
using System.Linq;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.GameState;
using Guide;

namespace LittleEmpire2.GameLogic.UI
{
    class NetWaitUIFrame : GUIFrame
    {
        public static NetWaitUIFrame Instance;
        public bool isFirstLogin;
        public bool InNetWaitGuide;
        bool shouldDismissFadeInEffect;
        /// <summary>
        /// These actions do not need the overlay. A batch counts as background only if every
        /// request's action is in this set, apart from the MAIL rule below.
        /// </summary>
        private static HashSet<PBBaseMessage.Action> BackgroundActionSet = new HashSet<PBBaseMessage.Action>()
        {
            PBBaseMessage.Action.GATHER_REQ,
            PBBaseMessage.Action.FRIEND_MAKE_PRIVATE_REQ,
            PBBaseMessage.Action.FRIEND_MAKE_PRIVATE_REQ,
        };

        public NetWaitUIFrame(int id)
            : base(id)
        {
            isModal = true;
            needBlurScene = false;
            haveShowAnimation = false;
            needResBarType = ENeedResBarType.eIgnore;
            Instance = this;
        }        
        public static void OnHttpStart(List<PBBaseMessage> requests)
        {
            // A background batch neither opens the frame nor changes shouldDismissFadeInEffect.
            if (false == IsAllBackgroundRequests(requests))
            {
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.NetWaitUIFrame);
                // Only a batch of exactly one USER action sets the flag, and any other batch that
                // opens the frame clears it. The flag therefore follows the latest batch that
                // opened the frame.
                if (requests.Count == 1 && requests[0].action == PBBaseMessage.Action.USER)
                {
                    if (Instance != null)
                        Instance.shouldDismissFadeInEffect = true;
                }
                else
                {
                    if (Instance != null)
                        Instance.shouldDismissFadeInEffect = false;
                }
            }
        }

        public override bool OnAndroidBackButton()
        {
            return true;
        }

        public static void OnHttpEnd()
        {
            // The guide advances only when the network is not in the error-pending state. After a
            // failed request, InNetWaitGuide stays set until a later successful end.
            if (Instance.InNetWaitGuide
                && App.HttpManager.State != HttpManagerBase.SendingState.NetworkErrorPending)
            {
                GuideManager.Instance().PostOnNextStep(null);
                GuideManager.Instance().NextStep();
                Instance.InNetWaitGuide = false;
            }
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.NetWaitUIFrame);
        }

        /// <summary>
        /// Returns true when every action is in BackgroundActionSet, or when any MAIL request has
        /// an operation other than DELETE. [GATHER_REQ] is background. [USER, MAIL read] is also
        /// background, because one non-DELETE MAIL is enough. [MAIL DELETE] is not. An empty list
        /// counts as background, because All is true on no elements.
        /// </summary>
        static bool IsAllBackgroundRequests(List<PBBaseMessage> requests)
        {
            bool all = requests.All((e) => { return BackgroundActionSet.Contains(e.action); });
            if (!all)
            {
                foreach (var item in requests)
                {
                    if ((int)item.action == (int)(PBBaseMessage.Action.MAIL)
                        && item.mailOperation.request.type != PBMailOperationMessage.Operation.DELETE)
                    {
                        all = true;
                    }
                }
            }
            return all;
        }        

        public override void Active()
        {
            base.Active();
            // This is reset after base.Active and again in DeActive, so a value set elsewhere
            // lasts at most until the next activation or close.
            needBlurScene = false;
            if (null != Root)
            {
                if (shouldDismissFadeInEffect)
                    DismissFadeInEffect();                

                // The path is looked up under Root. If the child is missing, the label text is
                // left unchanged.
                Transform desLabel = Root.transform.FindChild("LoadingBall/WaitingBoat/desc");
                if (null != desLabel)
                {
                    desLabel.GetComponent<UILabel>().text = isFirstLogin ? MultilanguageMgr.GetMutiText("frist_login_net_wait") : TipLabel.GetTip(); //网络等待提示
                }
            }
        }

        /// <summary>
        /// Puts the boat straight into its settled look: full alpha, the fade and move tweens
        /// disabled, and the background almost invisible at alpha 0.01. Each component is optional
        /// and is skipped when absent.
        /// </summary>
        void DismissFadeInEffect()
        {
            Transform netWaitBoatTrans = Root.transform.FindChild("LoadingBall/WaitingBoat");
            if (null != netWaitBoatTrans)
            {
                UISprite boatSprite = netWaitBoatTrans.GetComponent<UISprite>();
                if (null != boatSprite)
                    boatSprite.alpha = 1.0f;
                TweenAlpha boatAlpha = netWaitBoatTrans.GetComponent<TweenAlpha>();
                if (null != boatAlpha)
                    boatAlpha.enabled = false;
                TweenPosition boatPosition = netWaitBoatTrans.GetComponent<TweenPosition>();
                if (null != boatPosition)
                    boatPosition.enabled = false;
                Transform bgTrans = Root.transform.FindChild("LoadingBall/WaitingBoat/Background");
                if (null != bgTrans)
                {
                    UISprite bgSprite = bgTrans.GetComponent<UISprite>();
                    if (null != bgSprite)
                        bgSprite.alpha = 0.01f;
                }
            }
        }

        public override void DeActive()
        {
            base.DeActive();
            needBlurScene = false;
            // isFirstLogin lasts for one showing. Callers must set it again before the next
            // activation to get the first-login text.
            isFirstLogin = false;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("XMessage"), HandleXMessage);
        }

        void HandleXMessage(GUIMsg msg)
        {
        }
    }
}
