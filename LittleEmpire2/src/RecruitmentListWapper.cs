/*
 * Keeps one list row for each SoldierProduceInfo in Objs, a dictionary keyed by the info object.
 * AddRecruitmentItem creates, refreshes or removes a row. RecruitmentItemClear destroys every row,
 * and RepositionNow re-lays out the grid and resets the scroll view in the grid's parent. Rows are
 * filled by sending them an "InitRecruitmentItem" message with the info.
 */
using System.Collections.Generic;

using UnityEngine;



using LittleEmpire2.GameLogic.DataSystem;


    public class RecruitmentListWapper : MonoBehaviour
    {
        public GameObject Grid;
        public GameObject RecruitmentItemObj;
        public Dictionary<SoldierProduceInfo, GameObject> Objs = new Dictionary<SoldierProduceInfo, GameObject>();
        
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        void RecruitmentItemClear()
        {
            if (Objs.Count == 0) return;

            foreach (GameObject gObj in Objs.Values)
            {
                GameObject.Destroy(gObj);
            }
            Objs.Clear();
        }

        /// <summary>
        /// A new info is always added, even when its ProduceNum is 0. An info already present is
        /// removed when its ProduceNum is 0 and refreshed otherwise. Matching uses the dictionary's
        /// key comparison.
        /// </summary>
        void AddRecruitmentItem(SoldierProduceInfo Info)
        {
            GameObject gObj;
            if (!Objs.ContainsKey(Info))
            {
                gObj = GameObject.Instantiate(RecruitmentItemObj) as GameObject;
                gObj.SetActive(true);
                gObj.transform.parent = Grid.transform;
                // Resets the local position and scale after reparenting, because assigning
                // transform.parent keeps the world transform.
                gObj.transform.localPosition = Vector3.zero;
                gObj.transform.localScale = Vector3.one;
                gObj.SendMessage("InitRecruitmentItem", Info);
                Objs.Add(Info, gObj);
            }
            else
            {
                gObj = Objs[Info];
                if(Info.ProduceNum == 0)
                {
                    Objs.Remove(Info);
                    GameObject.Destroy(gObj);
                }
                else
                {
                    gObj.SendMessage("InitRecruitmentItem", Info);
                }
            }
        }

        /// <summary>
        /// Adding or removing a row does not reposition the grid, so call this afterwards to lay
        /// the rows out again.
        /// </summary>
        void RepositionNow()
        {
            UIGrid grid = Grid.GetComponent<UIGrid>();
            grid.repositionNow = true;
            UIScrollView scroll = Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
            scroll.ResetPosition();
        }

        void Awake()
        {
			var dataScript = this.GetComponent<XDataRecruitmentListWapper>();
            if (dataScript != null)
			{
				this.enabled = dataScript.enabled;
				Grid = dataScript.Grid;
				RecruitmentItemObj = dataScript.RecruitmentItemObj;
			}
        }
    }
