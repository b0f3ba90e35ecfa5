/*
 * Modal list frame with scene blur that shows whichever item config was set before activation.
 * Seven setters each store their own config and null the other six, so at most one field is
 * non-null, and Active forwards that config to the matching wrapper Set...Data function. The close
 * button deactivates the frame, and it also sends UpdateHeroInfo when a soul fragment config was
 * set. CheckSweepResult deactivates frame 142 when a sweep reward matches the artifact fragment
 * config's gid.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class ArtifactAdventureListFrame:GUIFrame
    {
        public ArtifactAdventureListFrame(int id)
            : base(id)
        {
            this.isModal = true;
            this.needBlurScene = true;
            Instance = this;
        }
        public static ArtifactAdventureListFrame Instance = null;

        #region 预传config
        /// <summary>
        /// After any setter call, at most one of these seven fields is non-null. They all start
        /// null and nothing in this class clears them, so a config stays until another setter
        /// replaces it.
        /// </summary>
        private config.PBArtifactConf artifactConfig = null;
        private config.PBArtifactFragmentConf fragConfig = null;
        private config.PBScrollConf scrollConfig = null;
        private config.PBSoulFragmentConf soulConfig = null;
        private config.PBGemFragmentConf gemFragConfig = null;
        private config.PBEquipConf equipConfig = null;
        private config.PBEquipFragmentConf equipFragmentConfig = null;

        /// <summary>
        /// 设置神器
        /// </summary>
        /// <param name="artifactConfig"></param>
        public void SetArtifactConfig(config.PBArtifactConf artifactConfig)
        {
            // The other six are nulled so that Active cannot pick up a config left by an earlier
            // setter. For example, SetArtifactConfig after SetSoulConfig makes Active call only
            // SetArtifactData.
            this.artifactConfig = artifactConfig;
            this.fragConfig = null;
            this.soulConfig = null;
            this.gemFragConfig = null;
            this.scrollConfig = null;
            this.equipConfig = null;
            this.equipFragmentConfig = null;
        }

        /// <summary>
        /// 设置神器碎片
        /// </summary>
        /// <param name="fragConfig"></param>
        public void SetArtifactFragmentConfig(config.PBArtifactFragmentConf fragConfig)
        {
            this.artifactConfig = null;
            this.fragConfig = fragConfig;
            this.soulConfig = null;
            this.gemFragConfig = null;
            this.scrollConfig = null;
            this.equipConfig = null;
            this.equipFragmentConfig = null;
        }

        /// <summary>
        /// 设置将灵碎片
        /// </summary>
        /// <param name="soulConfig"></param>
        public void SetSoulConfig(config.PBSoulFragmentConf soulConfig)
        {
            this.artifactConfig = null;
            this.fragConfig = null;
            this.soulConfig = soulConfig;
            this.gemFragConfig = null;
            this.scrollConfig = null;
            this.equipConfig = null;
            this.equipFragmentConfig = null;
        }

        /// <summary>
        /// 设置宝石碎片
        /// </summary>
        /// <param name="gemFragConfig"></param>
        public void SetGemFragmentConfig(config.PBGemFragmentConf gemFragConfig)
        {
            this.artifactConfig = null;
            this.fragConfig = null;
            this.soulConfig = null;
            this.gemFragConfig = gemFragConfig;
            this.scrollConfig = null;
            this.equipConfig = null;
            this.equipFragmentConfig = null;
        }

        /// <summary>
        /// 设置卷轴
        /// </summary>
        /// <param name="scrollConfig"></param>
        public void SetScrollConfig(config.PBScrollConf scrollConfig)
        {
            this.artifactConfig = null;
            this.fragConfig = null;
            this.soulConfig = null;
            this.scrollConfig = scrollConfig;
            this.gemFragConfig = null;
            this.equipConfig = null;
            this.equipFragmentConfig = null;
        }

        /// <summary>
        /// 设置装备
        /// </summary>
        /// <param name="equipConfig"></param>
        public void SetEquipConfig(config.PBEquipConf equipConfig)
        {
            this.artifactConfig = null;
            this.fragConfig = null;
            this.soulConfig = null;
            this.scrollConfig = null;
            this.gemFragConfig = null;
            this.equipConfig = equipConfig;
            this.equipFragmentConfig = null;
        }

        /// <summary>
        /// 设置装备碎片
        /// </summary>
        /// <param name="equipFragmentConfig"></param>
        public void SetEquipFragmentConfig(config.PBEquipFragmentConf equipFragmentConfig)
        {
            this.artifactConfig = null;
            this.fragConfig = null;
            this.soulConfig = null;
            this.scrollConfig = null;
            this.gemFragConfig = null;
            this.equipConfig = null;
            this.equipFragmentConfig = equipFragmentConfig;
        }
        #endregion

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(Base.Util.SysUtil.StringToHash("OnArtifactAdventureListCloseBtn"), this.OnCloseBtn);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            // Removes its own handler before the base step, the reverse of the order used in
            // RegisterHandlers.
            mgr.UnRegisterHandler(Base.Util.SysUtil.StringToHash("OnArtifactAdventureListCloseBtn"), this.OnCloseBtn);
            base.UnRegisterHandlers(mgr);
        }     

        private void OnCloseBtn(GUIMsg msg)
        {
            // The frame is deactivated before soulConfig is checked. The field still holds its
            // value at that point, because it is private to this class and only the setters change
            // it.
            App.Game.GUIFrameMgr.DeActive(ID);
            if (this.soulConfig != null)
            {
                // UpdateHeroInfo is sent only when SetSoulConfig supplied the current config.
                // Closing after any other setter sends nothing.
                App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("UpdateHeroInfo"));
            }
         }
        
        /// <summary>
        /// 扫荡成功后检查是否有神器物才关闭界面
        /// </summary>
        /// <param name="SweepResponse"></param>
        public void CheckSweepResult(rpc.PBInstanceSweepMessage.PBResponse SweepResponse)
        {
            // Only artifact fragment configs are checked. With any other config, or with none, the
            // sweep result is ignored.
            if (fragConfig != null)
            {
                // Each sweep result's reward list is searched for an entry whose type equals the
                // fragment gid. The first hit deactivates frame 142 and stops this loop.
                foreach (var eachReward in SweepResponse.result)
                {
                    if (eachReward.reward.Find(e => e.type == fragConfig.gid) != null)
                    {
                        App.Game.GUIFrameMgr.DeActive(142);
                        break;
                    }
                }

                // Extra rewards are checked in a separate loop, so a gid match in both result and
                // extraReward calls DeActive(142) once per loop, twice in all.
                foreach (var extraReward in SweepResponse.extraReward)
                {
                    if (extraReward.type == fragConfig.gid)
                    {
                        App.Game.GUIFrameMgr.DeActive(142);
                        break;
                    }
                }
            }          
        }

        public override void Active()
        {
            base.Active();
            // The else-if order matters only as a fallback, since the setters leave at most one
            // config set. If no setter ran, no wrapper function is called.
            if (this.artifactConfig != null)
            {
                CallWapperFunction("SetArtifactData", this.artifactConfig);
            }
            else if (this.fragConfig != null)
            {
                CallWapperFunction("SetArtifactFragmentData", this.fragConfig);
            }
            else if (this.scrollConfig != null)
            {
                CallWapperFunction("SetScrollData", this.scrollConfig);
            }
            else if (this.soulConfig != null)
            {
                CallWapperFunction("SetSoulData", this.soulConfig);
            }
            else if (this.gemFragConfig != null)
            {
                CallWapperFunction("SetGemFragData", this.gemFragConfig);
            }
            else if (this.equipConfig != null)
            {
                CallWapperFunction("SetEquipData", this.equipConfig);
            }
            else if (this.equipFragmentConfig != null)
            {
                CallWapperFunction("SetEquipFragmentData", this.equipFragmentConfig);
            }         
        }        
    }
}
