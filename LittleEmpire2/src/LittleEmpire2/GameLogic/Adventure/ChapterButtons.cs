/*
 * Holds inspector-set button anchor transforms; its Start and Update are empty.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.Adventure
{
    public class ChapterButtons : MonoBehaviour
    {
        public Transform[] ButtonAnchors;

        void Start()
        {

        }

        void Update()
        {

        }
    }
}
