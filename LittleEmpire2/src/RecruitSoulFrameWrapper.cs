/*
 * Shows a soul fragment's localized name and icon sprite, looked up by ID in the configuration
 * manager. Awake takes the label and sprite references from an XDataRecruitSoulFrameWrapper
 * component when one is attached.
 */
using UnityEngine;



using LittleEmpire2;
using LittleEmpire2.Base.ResMgr ;

using SoulData = config.PBSoulFragmentConf;

    public class RecruitSoulFrameWrapper : MonoBehaviour
    {
        public UILabel name;
        public UISprite icon;

        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        void SetSoulInfomation(int soulID)
        {
           SoulData config = App.Game.ConfigureMgr.GetSoulConf(soulID);
           name.text = MultilanguageMgr.GetMutiText(config.nameId);
           icon.spriteName = config.icon;
        }

        void Awake()
        {
            var dataScript = this.GetComponent<XDataRecruitSoulFrameWrapper>();
            if (dataScript != null)
            {
                this.enabled = dataScript.enabled;
                name = dataScript.name;
                icon = dataScript.icon;
            }
        }
    }
