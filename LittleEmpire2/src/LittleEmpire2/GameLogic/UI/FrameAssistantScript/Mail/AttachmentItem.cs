/*
 * Fills one mail attachment slot from an attachment record and shows a tips popup for that type
 * and level when clicked. It sets the count text, the icon by type and level, the frame and
 * background styling, and indicator badges for hero soul, artifact and fragment types. Awake
 * copies the widget references in from a sibling XDataAttachmentItem component. SetAttachmentData
 * repeats that copy when CountLabel is still null, so a call arriving before the fields are bound
 * still finds its widgets.
 */
using System;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail
{
    public class AttachmentItem : MonoBehaviour
    {
        public UILabel IDLabel;
        public UILabel CountLabel;
        public ItemIcon Icon;
        public GameObject SoulIndicatorObj;
        public GameObject EquipFragmentIndicatorObj;
        public GameObject ArtifactIndicatorObj;
        public ItemBackground ItemBg;

        /// <summary>
        /// Last record passed to SetAttachmentData; OnClick reads its Type and Level for the tips
        /// popup.
        /// </summary>
        MailItem.AttachmentItemStruct data;

        bool hasAssignField = false;

        public void SetAttachmentData(MailItem.AttachmentItemStruct data)
        {
            this.data = data;

            // delay bind
            if (CountLabel == null)
            {
                CopyField();
            }

            CountLabel.text = data.Count.ToString();
            // The raw numeric Type is cast to GlobalType once, so the same value drives the icon,
            // frame, background and every indicator choice below.
            GlobalType type = (GlobalType)data.Type;
            Icon.SetIconType(type, data.Level);
            if (SoulIndicatorObj != null)
            {
                SoulIndicatorObj.SetActive(GlobalTypeExtension.IsHeroSoul(type));
            }

            // The frame styling comes from a component on this object itself, while the background
            // goes through the ItemBg reference, which CopyField may have resolved from XData.
            var itemFrame = gameObject.EnsureComponent<ItemFrame>();
            if (itemFrame != null)
            {
                itemFrame.SetItemType(type, false);
            }

            if (ItemBg != null)
            {
                ItemBg.SetItemType(type, false);
            }

            //神器指示器
            if (ArtifactIndicatorObj != null)
            {
                ArtifactIndicatorObj.SetActive(type.IsArtifact() || type.IsArtifactFragment());
            }

            if (EquipFragmentIndicatorObj != null)
            {
                // Three fragment kinds light this badge, so an artifact fragment turns on both
                // this badge and the artifact badge above.
                EquipFragmentIndicatorObj.SetActive(type.IsEquipFragment() || type.IsArtifactFragment() || type.IsGemFragment());
            }
        }

        void OnClick()
        {
            UIUtils.OnIconClickShowTips(data.Type, data.Level, false, 0, 0);
        }

        private void Awake()
        {
            //notify: it should be Awake first and then SetAttachmentData.
            CopyField();
        }

        private void CopyField()
        {
            if (hasAssignField)
            {
                return;
            }

            // Without an XDataAttachmentItem, the fields keep whatever the inspector assigned.
            var xData = this.GetComponent<XDataAttachmentItem>();
            if (xData != null)
            {
                // The enabled state is taken over from the data component along with the
                // references.
                enabled = xData.enabled;

                IDLabel = xData.IDLabel;
                CountLabel = xData.CountLabel;
                if (xData.Icon != null)
                {
                    // Icon and ItemBg are not copied directly: the component on the referenced
                    // object is reused, or added when absent, so XData only has to point at the
                    // right object.
                    Icon = xData.Icon.gameObject.GetComponent<ItemIcon>();
                    if (Icon == null)
                    {
                        Icon = xData.Icon.gameObject.AddComponent<ItemIcon>();
                    }
                }

                SoulIndicatorObj = xData.SoulIndicatorObj;
                EquipFragmentIndicatorObj = xData.EquipFragmentIndicatorObj;
                ArtifactIndicatorObj = xData.ArtifactIndicatorObj;

                if (xData.ItemBg != null)
                {
                    ItemBg = xData.ItemBg.gameObject.GetComponent<ItemBackground>();
                    if (ItemBg == null)
                    {
                        ItemBg = xData.ItemBg.gameObject.AddComponent<ItemBackground>();
                    }
                }
            }

            hasAssignField = false;
        }
    }
}
