/*
 * Awake copies the shop's UI references and enabled flag from XDataArenaShopFrameWrapper. It also
 * replaces shopObjs with that component's dictionary, so both share one map.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;

    public partial class ArenaShopFrameWrapper : MonoBehaviour
    {
        private void Awake()
        {
            XDataArenaShopFrameWrapper xData = GetComponent<XDataArenaShopFrameWrapper>();
            if (xData != null)
            {
                this.enabled = xData.enabled;
                shopObjs = xData.shopObjs;
                GridBattleShop = xData.GridBattleShop;
                ScrollView = xData.ScrollView;
                BattleShopItemGO = xData.BattleShopItemGO;
                Score = xData.Score;
                Title = xData.Title;
                Icon = xData.Icon;
                SpArrow = xData.SpArrow;

            }
        }
    }
