/*
 * Fills the list of draws for one alliance red packet, with totals taken from
 * AllianceredbagpinFrame.Instance. Each time the list is filled, the rows from the last fill are
 * destroyed first. A clone of the Item template is then made under Grid for each entry in
 * Lotterys, and the NGUI grid and its parent scroll view are laid out again. Objs records every
 * clone so the next fill can remove it.
 */
using System.Collections.Generic;
using UnityEngine;

    public partial class AllianceredbagpinFrameWrapper : MonoBehaviour
    {
        //总领取钻石数
        public UILabel TotalMojo;
        //总共多少人
        public UILabel Childs;
        /// <summary>
        /// Shows the frame instance's TotalMojo, while TotalMojo shows the packet's own mojo.
        /// </summary>
        public UILabel ActTotalMojo;
        //项
        public GameObject Item;
        //项盒子
        public GameObject Grid;
        //资源记录，手动删除
        public List<GameObject> Objs=new List<GameObject>();

	    // Use this for initialization
	    void Start ()
        {
	
	    }
	
	    // Update is called once per frame
	    void Update ()
        {
	
	    }

        /// <summary>
        /// Destroys every tracked clone. Objs must only hold clones, never the Item template.
        /// </summary>
        private void RedPacketpinlistClear()
        {
            if (Objs.Count==0)
            {
                return;
            }
            foreach (GameObject go in Objs)
            {
                GameObject.Destroy(go);
            }
            Objs.Clear();
        }

        public void InitAllianceRedBagpinList()
        {
            TotalMojo.text = LittleEmpire2.GameLogic.UI.AllianceredbagpinFrame.Instance.AlliancePacket.mojo.ToString();
            Childs.text = LittleEmpire2.GameLogic.UI.AllianceredbagpinFrame.Instance.TotalUser.ToString();
            ActTotalMojo.text = LittleEmpire2.GameLogic.UI.AllianceredbagpinFrame.Instance.TotalMojo.ToString();

            // Clearing before the rebuild stops repeated calls from stacking duplicate rows.
            RedPacketpinlistClear();

            LittleEmpire2.GameLogic.DataSystem.DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
            foreach (view.PBViewRedEnvelopForAllianceLottery lottey in LittleEmpire2.GameLogic.UI.AllianceredbagpinFrame.Instance.Lotterys)
            {
                GameObject go = GameObject.Instantiate(Item) as GameObject;
                go.SetActive(true);
                // After reparenting, the position and scale are reset so each clone sits at the
                // grid origin at unit scale until the grid lays it out.
                go.transform.parent = Grid.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                Objs.Add(go);

                AllianceRedPacketpinItem script = go.GetComponent<AllianceRedPacketpinItem>();
                script.Lottery = lottey;
                script.InitAllianceRedPacketpinItem();
            }

            // Setting repositionNow asks the UIGrid to arrange the new children. The scroll view
            // is expected on Grid's direct parent.
            UIGrid redpacketgrid = Grid.GetComponent<UIGrid>();
            redpacketgrid.repositionNow = true;
            UIScrollView redScrollView = Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
            redScrollView.ResetPosition();
        }

        private void OnCloseAllianceRedbagpin()
        {
            LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceredbagpinFrame);
        }
    }
