/*
 * Localizes UI text: TransformLanguage walks every UILabel under a root, inactive ones included,
 * and replaces the text of each label whose object name contains "i#". Start and Shutdown are
 * empty.
 */
using LittleEmpire2.Base.Util;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI {
    public class GUIFrameBuilder
    {
        private const string i18nPrefix = "i#";

        public delegate void LoadFinishCallback(string name, int id);

        public GUIFrameBuilder()
        {
        }
        
        #region 

        public void Start() {
        }

        public void Shutdown() {
        }
        
        public static void TransformLanguage(GameObject root) {
            if (null == root) {
                return;
            }
            
            UILabel[] labels = root.GetComponentsInChildren<UILabel>(true);
            foreach (UILabel label in labels) {
                if (label.name.Contains(i18nPrefix)) {
                    // The lookup key is the name minus its first two characters, so a label named
                    // "i#title" is looked up as "title".
                    label.text = MultilanguageMgr.GetMutiText(label.name.Substring(i18nPrefix.Length));
                }
            }
        }

        #endregion
    }
}
