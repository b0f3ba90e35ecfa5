/*
 * Animates a floating harvest number: for 1.5 seconds it grows, rises and fades, then it destroys
 * itself 3 seconds after Start. Awake first copies the label, enabled state and delay from an
 * XDataHarvestGoldNum component if one is present.
 */
using UnityEngine;


/// <summary>
/// 资源收获，向上飘的数字,这个类没有在代码中使用，而是为了方便xdata里面的编辑而加的新类
/// 每个对象的Prefab创建不一定相同，因为Game.Scene.CurrScene.GUIResMgr.CreateShortLabel的四个参数不相同
/// 这个类只解决prefab动画相关的问题
/// </summary>
public class HarvestGoldNum : MonoBehaviour {
    
    //金币数量的label
    public UILabel GoldNum;
    //动画的延迟时间
    public float DelayTime;
    //控件原始的scale
    private Vector3 scale;
    //控件原始的位置
    private Vector3 pos;

	// Use this for initialization
	void Start () {

        
        DelayTime = 1.5f;
        // Removal is timed independently of the animation, so the faded number stays until 3
        // seconds.
        Invoke("DeleteMyself", 3);
        scale = gameObject.transform.localScale;
        pos = gameObject.transform.localPosition;


	}
	
    /// <summary>
    /// 删除自己
    /// </summary>
    void DeleteMyself()
    {
        DestroyObject(gameObject);
    }

	// Update is called once per frame
	void Update () {

        DelayTime -= LittleEmpire2.App.Clock.DeltaTimeSec;
        if (DelayTime > 0) 
        {
            // At DelayTime 0.75, scaleRatio = 1 + 0.75/1.5 = 1.5, so scale is 2.25 times the
            // original, y has risen by 1.5 and alpha is 0.5.
            float scaleRatio = 1.0f + (1.5f - DelayTime)/1.5f;
            gameObject.transform.localScale = scale * scaleRatio * 1.5f;
            gameObject.transform.localPosition = new Vector3(pos.x, pos.y + 2.0f * (1.5f - DelayTime), pos.z);
            GoldNum.alpha = DelayTime/1.5f;
        }
	}

    /// <summary>
    /// 从xdata里面取参数设定
    /// </summary>
    void Awake()
    {
        XDataHarvestGoldNum script = gameObject.GetComponent<XDataHarvestGoldNum>();
        if(script != null) 
        {
            this.enabled = script.enabled;
            GoldNum = script.GoldNum;
            DelayTime = script.DelayTime;
        }
    }

   
}
