/*
 * Marks a root flag, a LevelGID and the lock, flag, entry and star objects of a level node. It
 * binds to CodeUpdateManager on Awake, including in edit mode.
 */
using UnityEngine;
using System.Collections.Generic;
namespace LittleEmpire2.GameLogic.Adventure
{
    [ExecuteInEditMode]
    public class XDataLevelNode : MonoBehaviour
    {
        public bool IsRootNode;

        public GameObject lockSpriteObj;

        public GameObject FlagSpriteObj;

        public GameObject EntryButton;

        public UISprite[] RankingStars;

        public int LevelGID;

        /// <summary>
        /// HideInInspector only hides it; as a public List it is still serialized, and it starts
        /// empty rather than null.
        /// </summary>
        [HideInInspector]
        public List<XDataLevelNode> ConnectedNodes = new List<XDataLevelNode>();

        void Awake()
        {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
        }

        void Start()
        {

        }
    }
}
