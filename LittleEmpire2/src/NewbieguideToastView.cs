/*
 * Guide toast that shows a message and moves its text object to a screen point through the camera
 * on CamGo. Awake can copy the references from an XDataNewbieguideToastView.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2;

public class NewbieguideToastView :MonoBehaviour{

    public UILabel MessageLabel;

    public GameObject CamGo;
    public GameObject TextObj;

    // Use this for initialization
    void Start()
    {
      
    }

    void OnEnable()
    {

    }

    void OnDisable()
    {
    }

    public void SetActive(bool active)
    {
        gameObject.SetActive(active);
    }

    public void ShowMessage(string message)
    {

        MessageLabel.text=message;
    }

    public void SetScreenPos(Vector2 pos)
    {
        // The given y counts from the top and is flipped for Unity screen space: on a screen 1080
        // high, 100 becomes 980.
        float y=Screen.height-pos.y;
        float x=pos.x;
        Vector3 wordpos=CamGo.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(x, y,0));

        TextObj.transform.position=wordpos;
    }


	void Awake()
	{
		XDataNewbieguideToastView component = this.GetComponent<XDataNewbieguideToastView>();
		if (component != null)
		{
			this.enabled = component.enabled;
			
			this.MessageLabel = component.MessageLabel;
			this.CamGo = component.CamGo;
			this.TextObj = component.TextObj;
		}
	}
}
