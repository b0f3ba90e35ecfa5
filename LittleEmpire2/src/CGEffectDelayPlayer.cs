/*
 * Plays a set of particle effects on a timeline. Every effect is stopped in Start. Once start is
 * true, each effect i is cleared and played a single time, as soon as the elapsed time plus
 * timeAdjust passes times[i]. InstanceCgController sets start to begin the timeline.
 */
using UnityEngine;


/// <summary>
/// CG特效配置播放器
/// </summary>
public class CGEffectDelayPlayer : MonoBehaviour
{

    public GameObject[] effects;                    //特效
    /// <summary>
    /// Indexed like effects; must hold at least effects.Length entries.
    /// </summary>
    public float[] times;                           //特效配置时间

    private bool[] played;                          //标记
    public float timeAdjust = 0;                   //调整时间
    private float delayTime = 0;                    //播放延迟时间
    public bool start;                              //控制是否开始播放特效

	public CGEffectDelayPlayer()
	{
	}
	
	// Use this for initialization
	void Start()
    {
	    // played records which effects have fired so none restarts.
	    played = new bool[effects.Length];
	    for (int i = 0; i < effects.Length; i++)
	    {
	        StopEffect(effects[i]);
	        played[i] = false;
	    }
	}

    /// <summary>
    /// 停止播放
    /// </summary>
    /// <param name="obj"></param>
    private void StopEffect(GameObject obj)
    {
        ParticleSystem[] pss = obj.GetComponentsInChildren<ParticleSystem>();
        foreach(ParticleSystem ps in pss){
            ps.Stop();
        }
    }

	// Update is called once per frame
	void LateUpdate()
    {
        // delayTime grows only while start is true, so the timeline begins when start is set.
        if (start)
        {
            //控制（比较时间）
            for (int i = 0; i < effects.Length; i++)
            {
                // The check runs before delayTime is increased and uses a strict comparison. With
                // times[i] = 0 and timeAdjust = 0 the effect plays on the second frame. With
                // times[i] = 1.5 and timeAdjust = 0.5 it plays once delayTime exceeds 1.0.
                if (!played[i])
                {
                    //播放特效程序
                    if (times[i] < (delayTime + timeAdjust))
                    {
                        //播放效果
                        PlayEffect(effects[i]);
                        //设置被标记
                        played[i] = true;
                    }
                }
            }
            //延迟时间更新
            delayTime += Time.deltaTime;
        }
	}

    private void PlayEffect(GameObject obj)
    {
        ParticleSystem[] pss = obj.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem ps in pss)
        {
            // Clearing first removes leftover particles so the effect restarts fresh.
            ps.Clear();
            ps.Play();
        }
    }
}
