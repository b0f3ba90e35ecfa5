using UnityEngine;



    /// <summary>
    /// Only copies the enabled state from the XData component and has no other behavior.
    /// </summary>
    public class RefineDoneFrameFrameWrapper : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        void Awake()
        {
			var dataScript = this.GetComponent<XDataRefineDoneFrameFrameWrapper>();
            if (dataScript != null)
			{
				this.enabled = dataScript.enabled;
			}
        }
    }
