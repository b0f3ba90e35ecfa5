/*
 * Shows one artifact type as an icon, background, frame and name, with an optional indicator.
 * SetArtifactType stores the type and redraws every part from it. Awake must run first to resolve
 * the widget components from XDataArtifactIconNameItem. When the referenced object has no
 * ItemIcon, ItemBackground or ItemFrame, Awake adds one.
 */
using config;
using LittleEmpire2;
using UnityEngine;


public class ArtifactIconNameItem : MonoBehaviour {
    public ItemIcon ArtifactIcon;
    public ItemBackground ArtifactBg;
    public ItemFrame ArtifactFrame;
    public UILabel ArtifactName;
    public GameObject ArtifactIndicatorObj;

    private GlobalType artifactType;

    // only for artifact
    public void SetArtifactType(GlobalType artifactType) {
        this.artifactType = artifactType;
        RefreshUI();
    }

    private void RefreshUI() {
        ArtifactIcon.SetIconType(artifactType);
        ArtifactBg.SetItemType(artifactType, false);
        ArtifactFrame.SetItemType(artifactType, false);
        ArtifactName.text = artifactType.GetName(0);

        // The indicator is optional; without it, the config lookup is skipped.
        if (ArtifactIndicatorObj != null) {
            // The type's numeric value serves as the artifact config id. The indicator is shown
            // for every open type except PBOpenType_Constant.
            var artifactConf = App.Game.ConfigureMgr.GetArtifactConf((int) artifactType);
            var openType = artifactConf.type;
            ArtifactIndicatorObj.SetActive(openType != PBOpenType.PBOpenType_Constant);
        }
    }

    private void Awake() {
        var xData = GetComponent<XDataArtifactIconNameItem>();
        if (xData != null) {
            enabled = xData.enabled;
            // Each of the three widget references is replaced only when XData supplies one. An
            // existing component on that object is reused before a new one is added.
            if (xData.ArtifactIcon != null) {
                ArtifactIcon = xData.ArtifactIcon.gameObject.GetComponent<ItemIcon>();
                if (ArtifactIcon == null) {
                    ArtifactIcon = xData.ArtifactIcon.gameObject.AddComponent<ItemIcon>();
                }
            }
            if (xData.ArtifactBg != null) {
                ArtifactBg = xData.ArtifactBg.gameObject.GetComponent<ItemBackground>();
                if (ArtifactBg == null) {
                    ArtifactBg = xData.ArtifactBg.gameObject.AddComponent<ItemBackground>();
                }
            }
            if (xData.ArtifactFrame != null) {
                ArtifactFrame = xData.ArtifactFrame.gameObject.GetComponent<ItemFrame>();
                if (ArtifactFrame == null) {
                    ArtifactFrame = xData.ArtifactFrame.gameObject.AddComponent<ItemFrame>();
                }
            }
            ArtifactName = xData.ArtifactName;
            ArtifactIndicatorObj = xData.ArtifactIndicatorObj;
        }
    }
}
