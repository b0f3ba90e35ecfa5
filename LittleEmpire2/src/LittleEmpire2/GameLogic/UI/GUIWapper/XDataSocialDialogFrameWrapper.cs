/*
 * Keeps the player-name label of a social dialog and registers its GameObject with
 * CodeUpdateManager, keyed by class name, on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
    public class XDataSocialDialogFrameWrapper : MonoBehaviour
    {
        public UILabel PlayerNameLabel;

        void Awake()
        {
            CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
        }

        void Start()
        {
        }
    }
}
