/*
 * Declares a modal hero-selection frame that does not blur the scene and whose overrides only call
 * the base class. Also declares BattleHeroInfo, a record for one formation slot that starts empty
 * and locked with no position. Its FrameID stays negative until a model is loaded.
 */
using LittleEmpire2.Base.Util;
using view;

namespace LittleEmpire2.GameLogic.UI
{
    public class HeroSelectFrame : GUIFrame
    {
        public static HeroSelectFrame Instance = null;

        public HeroSelectFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            // Modal like the other hero frames, but without blurring the scene behind it.
            needBlurScene = false;
        }

        #region LIFE

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }

        public override void Active()
        {
            base.Active();
        }

        #endregion

    }

    public class BattleHeroInfo
    {
        /// <summary>
        /// Has no initializer, so it is null until a hero is assigned; IsEmpty tracks the slot
        /// state separately.
        /// </summary>
        public PBViewHero Hero;
        public bool IsEmpty = true;                     //设置为true表示那里是空的
        public bool IsSelected = false;                 //是否选中   	
        public bool IsLocked = true;                    //设置true表示那里是加锁的，开启时值应该是false       
        public int NeedUserLevel;                       //需要玩家的等级,不需要设置，数据过来时，UI自动设置。
        public bool IsGroup = true;                     // 是否会编队（进攻战斗编队，会编入英雄序列中，反之，则不会编入）
        public bool IsIndicator = false;                // 是否作为指示条显示当前的战斗英雄
        public int HeroPos = -1;                        // 当前的英雄位置
        public int FrameID = -1;                         // 当前模型显示对应的FrameID，如果FrameID是负数，表示还没有加载

        /// <summary>
        /// Equipment slots by the index the formation screen passes: weapon, cloth, armet, right and left decoration.
        /// </summary>
        public enum EquipType { Wep = 1, CL = 2, Ar = 3, DR = 4, DL = 5 }
    }


}
