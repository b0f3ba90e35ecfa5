using UnityEngine;

public class ToolBehaviour : MonoBehaviour
{
    #region UI
    /// <summary>
    /// Serialized reference to the item atlas, set on the component in the editor.
    /// </summary>
    public UIAtlas ItemAtlas;
    #endregion
    // Use this for initialization
    void Start()
    {
        
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }  
}
