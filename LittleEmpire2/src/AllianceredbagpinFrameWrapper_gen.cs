/*
 * Awake copies the grid, the template and the label references, plus the enabled flag, from
 * XDataAllianceredbagpinFrameWrapper. Objs is not copied, so this wrapper keeps its own list.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;

    public partial class AllianceredbagpinFrameWrapper : MonoBehaviour
    {
        private void Awake()
        {
            XDataAllianceredbagpinFrameWrapper xData = GetComponent<XDataAllianceredbagpinFrameWrapper>();
            if (xData != null)
            {
                this.enabled = xData.enabled;
                Grid = xData.Grid;
                Item = xData.Item;
                TotalMojo = xData.TotalMojo;
                Childs = xData.Childs;
                ActTotalMojo =xData.ActTotalMojo;
            }
        }
    }
