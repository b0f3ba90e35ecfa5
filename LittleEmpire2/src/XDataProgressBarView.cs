/*
 * Holds a frame sprite, an array of progress sprites, an array of progress values and a horizontal
 * padding; Awake binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataProgressBarView : MonoBehaviour
{
    public UISprite BarFrameSprite;
    public UISprite[] ProgressSprites;
    public float[] Progress;
    public float BarHPadding = 1.0f;
    
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
    
}
