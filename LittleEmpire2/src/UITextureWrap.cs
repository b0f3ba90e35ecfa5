/*
 * A UITexture subclass that loads its texture by resource name through App.ResourceMgr. Before
 * OnStart runs, setting textureFileName only records the name. OnStart applies defaultTextureName,
 * loads any pending name and then sets init, so later assignments load at once. Each load first
 * unloads the texture it loaded before, and Release clears the material and unloads the current
 * texture.
 */
using config;
using LittleEmpire2;
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/UITextureWrap")]
public class UITextureWrap : UITexture
{
    #region Public field

    public bool autoResize;
    public string defaultTextureName;
    public System.Timers.ElapsedEventHandler finishHandler;

    #endregion

    #region Private field

    private bool init = false;
    private bool texFileChanged = false;
    private string texFileName;
    private Texture2D texture;
    #endregion

    #region Public method

    public string textureFileName
    {
        get { return texFileName; }
        set
        {
            // Null or empty names are ignored, so the current name and texture stay.
            if (value == string.Empty || value == null || value.Length == 0)
            {
                return;
            }

            texFileName = value;
            texFileChanged = true;
            if (init)
            {
                LoadTexture(texFileName);
            }
        }
    }
   

    #endregion

    #region Life circle

    protected override void OnStart()
    {
        // A non-empty default overrides a name set before start, because it is assigned here just
        // before the pending load.
        if (defaultTextureName != null)
            textureFileName = defaultTextureName;
        if (texFileChanged)
        {
            texFileChanged = false;
            LoadTexture(texFileName);
        }
        init = true;
    }

    #endregion

    #region Private method

    private void LoadTexture(string name)
    {
        // The material is created on first load with an unlit transparent shader and a white
        // color, so the texture is drawn without a tint.
        if (material == null)
        {
            var shader = Shader.Find("Unlit/Transparent Colored");
            material = new Material(shader);
            material.color = Color.white;
        }
        // The previous texture is unloaded before the next one loads, so repeated name changes do
        // not keep old textures in memory.
        if (texture != null)
        {
            Resources.UnloadAsset(texture);
			texture = null;
        }

        texture = App.ResourceMgr.LoadRes(name) as Texture2D;
        // A failed load returns before resizing and before calling finishHandler.
        if (null == texture) return;

        material.mainTexture = texture;
        if (autoResize)
            MakePixelPerfect();

        // finishHandler is called with a null sender and null arguments, and only after a
        // successful load.
        if (finishHandler != null)
            finishHandler(null, null);
    }

    #endregion

    public void Release()
    {
        material = null;
        if (texture != null)
        {
            Resources.UnloadAsset(texture);
			texture = null;
        }
    }
}
