/*
 * Shows one level-up reward through UIUtils.SetIconFrame. When the row is clicked, it asks UIUtils
 * to show tips for the reward's type and level.
 */
using view;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

    public class PlayerUpgradeRewardItem : MonoBehaviour
    {
        public UISprite SpriteIconFrame;
        public UISprite SpriteIconFrameBg;
        public UISprite SpriteIcon;
        public UILabel LabelItemNum;
        public UILabel LabelItemName;
        public GameObject ArtSide;
        public GameObject ArtFrg;
        private PBViewReward Curreward;

        /// <summary>
        /// Set once the sibling component has been copied, so later CopyField calls return early.
        /// It stays false when no sibling exists, and each call then looks again.
        /// </summary>
        private bool Assigned = false;
        private void Awake()
        {
            CopyField();
        }

        private void Start()
        {
        }

        public void InitItem(PBViewReward reward)
        {
            Curreward = reward;
            // Copying here too covers the case where InitItem is called before Awake has run, as
            // happens while the object is inactive.
            CopyField();
            UIUtils.SetIconFrame(reward, SpriteIconFrame, SpriteIconFrameBg, SpriteIcon, LabelItemName, LabelItemNum, null, ArtSide, ArtFrg);
          
        }

        void OnClick()
        { 
             // Relies on InitItem having stored a reward first; Curreward is null until then.
             LittleEmpire2.GameLogic.UI.Utils.UIUtils.OnIconClickShowTips(Curreward.type,Curreward.level);
        }

        //为了删减代码所做的无奈之举－－－－－－请不要考察代码质量
        private void CopyField()
        {
            if (Assigned)
            {
                return;
            }

            XDataPlayerUpgradeRewardItem _component;
            _component = base.GetComponent<XDataPlayerUpgradeRewardItem>();
            if (_component != null)
            {
                this.enabled = _component.enabled;
                this.SpriteIconFrame = _component.SpriteIconFrame;
                this.SpriteIconFrameBg = _component.SpriteIconFrameBg;
                this.SpriteIcon = _component.SpriteIcon;
                this.LabelItemNum = _component.LabelItemNum;
                this.LabelItemName = _component.LabelItemName;
                this.ArtSide = _component.ArtSide;
                this.ArtFrg = _component.ArtFrg;
                Assigned = true;
            }
        }
    }
