/*
 * Rebuilds the list of red packets from the user data system. It destroys the rows made last time,
 * creates one row from the Item template for each entry in ViewUser.redEnvelopeForPlayer, and
 * gives each row's RedPacketItem its packet. Then it repositions the grid and resets the scroll
 * view in the grid's parent.
 */
using System.Collections.Generic;

using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;


   public class RedPacketlistFrameWrapper : MonoBehaviour
    {

        public GameObject Grid;
        public GameObject Item;
        /// <summary>
        /// Tracks the rows this class created, so the next rebuild destroys them instead of
        /// stacking new rows on top.
        /// </summary>
        public List<GameObject> Objs = new List<GameObject>();
        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        void RedPacketlistClear()
        {
            if (Objs.Count == 0) return;

            foreach (GameObject gObj in Objs)
            {
                GameObject.Destroy(gObj);
            }
            Objs.Clear();
        }

        public void InitRedPacketList()
        {
            // Clears first, so calling this again never leaves duplicate rows.
            RedPacketlistClear();
            var liset = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser);
            foreach (var pack in liset.ViewUser.redEnvelopeForPlayer)
            {
                GameObject gObj = GameObject.Instantiate(Item) as GameObject;
                gObj.SetActive(true);
                gObj.transform.parent = Grid.transform;
                // Resets the local position and scale after reparenting, because assigning
                // transform.parent keeps the world transform.
                gObj.transform.localPosition = Vector3.zero;
                gObj.transform.localScale = Vector3.one;
                Objs.Add(gObj);
                var RedPacketItem = gObj.GetComponent<RedPacketItem>();
                RedPacketItem.Packet = pack;
                RedPacketItem.InitPacketItem();
            }
            UIGrid grid = Grid.GetComponent<UIGrid>();
            grid.repositionNow = true;
            UIScrollView scroll = Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
            scroll.ResetPosition();
        }
        void CloseRedPackList()
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.RedPacketlistFrame, false);

        }

        void Awake()
        {
			var dataScript = this.GetComponent<XDataRedPacketlistFrameWrapper>();
            if (dataScript != null)
			{
				this.enabled = dataScript.enabled;
				Grid = dataScript.Grid;
				Item = dataScript.Item;
			}
        }
    }
