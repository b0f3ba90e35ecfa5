/*
 * Plays a comic in a modal frame without scene blur or show animation. Either Play overload
 * activates the frame and stores what to play together with a finish callback. Active hands the
 * stored config to the UI wrapper, or the name if no config is stored, and DeActive clears all
 * three fields so nothing carries over to the next showing.
 */
using System;
using LittleEmpire2.GameLogic;
using config;

namespace LittleEmpire2.GameLogic.UI
{
    public class ComicPlayerFrame : GUIFrame
    {
        string comicName;
        PBComicConf comic;
        public Action FinishCallback;


        public ComicPlayerFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;
            haveShowAnimation = false;
        }

        public static ComicPlayerFrame Instance = null;

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("ComicSkip"), HandleComicSkip);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("ComicSkip"), HandleComicSkip);
        }

        public override void Active()
        {
            base.Active();
            // A config takes priority over a name; with neither set, Active plays nothing.
            if (comic != null)
                CallWapperFunction("PlayComic", comic);
            else if (comicName != null)
                CallWapperFunction("PlayComicName", comicName);
        }

        public override void DeActive()
        {
            base.DeActive();
            comic = null;
            comicName = null;
            FinishCallback = null;
        }

        public void Play(PBComicConf comic, Action callback)
        {
            App.Game.GUIFrameMgr.Active(ID);
            this.comic = comic;
            this.FinishCallback = callback;
        }

        /// <summary>
        /// Voice and BGM go straight to the wrapper rather than being stored, so DeActive has
        /// nothing of them to clear.
        /// </summary>
        public void Play(string comic, string voice, string bgm, Action callback)
        {
            App.Game.GUIFrameMgr.Active(ID);
            this.comicName = comic;
            this.FinishCallback = callback;
            CallWapperFunction("SetVoice", voice);
            CallWapperFunction("SetBGM", bgm);
        }

        /// <summary>
        /// Skipping only asks the wrapper to run comicFinish.
        /// </summary>
        void HandleComicSkip(GUIMsg msg)
        {
            CallWapperFunction("comicFinish");
        }

        /// <summary>
        /// Takes no action and returns true.
        /// </summary>
        public override bool OnAndroidBackButton()
        {
            return true;
        }
    }
}
