/*
 * Returns the player to the home state, reloading the scene, and plays a sound when this button is
 * clicked.
 */
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic.GameState;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Adventure
{
    public class AdventureChapterCloseBtn : MonoBehaviour
    {
        private const float DelayDuration = 1.0f;      // 延迟时间，防止用户快速操作的
        private bool clicked;
        private float startTime;

        public AdventureChapterCloseBtn() { }

        public bool Clicked
        {
            get { return clicked; }
        }

        void Start()
        {
            startTime = Time.time;
        }

        void OnEnable()
        {
            clicked = false;
        }

        void OnClick()
        {
            // Clicks within a second of Start, or after an accepted click, are ignored; OnEnable
            // clears the flag but only Start sets the timer.
            if (!clicked && Time.time - startTime > DelayDuration)
            {
                App.Game.GameStateMgr.SwitchTo(
                    GameStateID.ST_HOME,
                    new HomeStateParam(),
                    loadScene: true
                    );
                App.SoundMgr.Play(AudioResources.build_placing);
                clicked = true;
            }
        }
    }
}
