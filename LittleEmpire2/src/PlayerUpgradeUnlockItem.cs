/*
 * Shows one unlock line of a level-up screen with a name and a description, after Awake copies the
 * references from a sibling XDataPlayerUpgradeUnlockItem.
 */
using UnityEngine;


    public class PlayerUpgradeUnlockItem : MonoBehaviour
    {
        public UISprite GOArrow;
        public UILabel LabelName;
        public UILabel LabelDescription;

        private void Awake()
        {
            XDataPlayerUpgradeUnlockItem _component;
            _component = base.GetComponent<XDataPlayerUpgradeUnlockItem>();
            if (_component != null)
            {
                this.enabled = _component.enabled;
                this.GOArrow = _component.GOArrow;
                this.LabelName = _component.LabelName;
                this.LabelDescription = _component.LabelDescription;
            }
        }

        private void Start()
        {

        }

        public void InitItem(string itemName, string description)
        {
            // The arrow sprite is drawn only when a name is present, so an empty or null name
            // gives a line with no arrow.
            GOArrow.enabled = !string.IsNullOrEmpty(itemName);
            LabelName.text = itemName;
            LabelDescription.text = description;
        }
    }
