/*
 * Starts a looping animation on each bird at a random point in its clip and destroys the whole
 * GameObject once liftTime seconds have run out.
 */
using LittleEmpire2.GameLogic;
using UnityEngine;

/// <summary>
/// 战斗场景或者非战斗场景
/// 在一定时间内动画会消失
/// </summary>
public class BirdController : MonoBehaviour
{
    public GameObject[] birds;
    public float liftTime = 3;       //存活时间

	public BirdController()
	{
	}
	
	void Start () 
    {
        if (birds != null)
        {
            foreach (GameObject mm in birds)
            {
                // A random start point keeps the birds from moving in step.
                mm.GetComponent<Animation>()["Take 001"].normalizedTime = Random.Range(0.0f, 1.0f);
                mm.GetComponent<Animation>().Play("Take 001");
                mm.GetComponent<Animation>().wrapMode = WrapMode.Loop;
            }
        }

	}
	
	// Update is called once per frame
	void Update () {
        // Counts down every frame; with the default of 3 the object is removed after about 3
        // seconds.
        liftTime -= Time.deltaTime;
        if (liftTime < 0)
            DestroyObject(gameObject);
	}

    /// <summary>
    /// Awake runs before Start, so fields copied from XDataBirdController are the ones Start
    /// animates.
    /// </summary>
    void Awake()
    {
        XDataBirdController birdController = GetComponent<XDataBirdController>();
        if (birdController != null)
        {
            enabled = birdController.enabled;
            birds = birdController.birds;
            liftTime = birdController.liftTime;
        }                    
    }
}
