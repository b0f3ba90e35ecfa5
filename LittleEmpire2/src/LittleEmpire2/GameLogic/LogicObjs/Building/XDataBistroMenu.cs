/*
 * Exposes the menu's icon sprites, star objects and border object as serialized fields, and binds
 * its GameObject to the CodeUpdateManager singleton on Awake.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs.Building
{
    public class XDataBistroMenu : MonoBehaviour
    {
        public UISprite Icon;
        public GameObject SoulIcon;
        public UISprite IconBackGound;
        public UISprite IconBackGoundTex;
        public GameObject Star;
        public GameObject StarParent;
        public GameObject ArtifactBoarder;

        void Awake()
        {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
        }

        // Use this for initialization
        void Start ()
        {
        }
    }
}
