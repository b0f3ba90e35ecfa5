/*
 * Shows one stat row of a level-up screen: a name, the old value as plain text, and a
 * LabelScrollEffect given the old and new values as its From and To. Awake copies the references
 * from a sibling XDataPlayerUpgradeRaiseItem when one is present.
 */
using UnityEngine;


    public class PlayerUpgradeRaiseItem : MonoBehaviour
    {
        public UILabel LabelName;
        public UILabel LabelOldValue;
        public LabelScrollEffect LabelNewValue;

        private void Awake()
        {
            XDataPlayerUpgradeRaiseItem _component;
            _component = base.GetComponent<XDataPlayerUpgradeRaiseItem>();
            if (_component != null)
            {
                this.enabled = _component.enabled;
                this.LabelName = _component.LabelName;
                this.LabelOldValue = _component.LabelOldValue;
                this.LabelNewValue = _component.LabelNewValue;
            }
        }

        private void Start()
        {

        }

        public void InitItem(string itemName, int oldValue, int newValue)
        {
            LabelName.text = itemName;
            LabelOldValue.text = oldValue.ToString();
            LabelNewValue.From = oldValue;
            LabelNewValue.To = newValue;
        }
    }
