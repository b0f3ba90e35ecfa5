/*
 * Shows a player's avatar, name, optional level and server, and colours the frame by a quality
 * looked up from the destiny value. Both InitUI overloads end in the string version, and setIcon
 * decides whether the icon string is an avatar id or a sprite name.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;
using Object = UnityEngine.Object;


    public class PlayerIcon : MonoBehaviour
    {
        public UILabel NameLabel;
        public UILabel LevelLabel;
        public UILabel ServerLabel;
        public UISprite Icon;
        public UISprite Border;
        public UISprite Background;
        // Use this for initialization
        void Start()
        {

        }

        public void InitUI(string iconStr, string name, string server, int level, int destiny)
        {
            setIcon(iconStr);
            this.NameLabel.text = name;
            // The level is shown plus one, so 0 reads Lv.1. A negative level or a missing label
            // leaves the level text unchanged.
            if (this.LevelLabel != null && level >= 0)
            {
                LevelLabel.text = string.Format("Lv.{0}", (level + 1));
            }

            if(this.ServerLabel != null)
            {
                this.ServerLabel.text = server;
            }


            // One quality value drives the border sprite and also gives the same colour to the
            // background and the name.
            var quality = LittleEmpire2.App.Game.ConfigureMgr.GetDestinyQuality(destiny);
            Border.spriteName = UIUtils.GetUserPlayerFrameByQuality(quality);
            Background.color = UIUtils.GetTextColorByHeroQuality(quality);
            NameLabel.color = UIUtils.GetTextColorByHeroQuality(quality);
            
        }

        public void InitUI(int icon, string name, string server, int level, int destiny)
        {
            // The number is turned back into a string, which setIcon then parses again as an
            // avatar id.
            InitUI(icon.ToString(), name, server, level, destiny);
        }

        private void setIcon(string iconstr)
        {
            int icon;
            // A numeric string such as 12 is an avatar id resolved through the config manager; any
            // other string is used directly as the sprite name.
            if (int.TryParse(iconstr, out icon))
            {
                Icon.spriteName = LittleEmpire2.App.Game.ConfigureMgr.GetAvatarIconName(icon);
            }
            else
            {
                Icon.spriteName = iconstr;
            }
        }
        private void Awake()
        {
            XDataPlayerIcon _component;
            _component = base.GetComponent<XDataPlayerIcon>();
            if (_component != null)
            {
                this.enabled = _component.enabled;
                this.NameLabel = _component.NameLabel;
                this.LevelLabel = _component.LevelLabel;
                this.ServerLabel = _component.ServerLabel;
                this.Icon = _component.Icon;
                this.Border = _component.Border;
                this.Background = _component.Background;
            }
        }
    }
