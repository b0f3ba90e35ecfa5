/*
 * Forwards input to notifyObject through SendMessage. Drag deltas go to its Drag method, and each
 * click asks its PlayAnimation method to play one of three actions.
 */
using UnityEngine;

public class DragRotate : MonoBehaviour
{
    public GameObject notifyObject;

    void Start()
    {

    }

    void Update()
    {

    }

    void OnDrag(Vector2 delta)
    {
        notifyObject.SendMessage("Drag", delta);
    }
    void OnClick()
    {
        string action = "attack";
        // The integer Random.Range excludes its upper bound, so 0, 1 and 2 each have a
        // one-in-three chance.
        int rndNumber = Random.Range(0, 3);
        if (rndNumber == 0)
        {
            action = "attack";
        }
        else if (rndNumber == 1)
        {
            action = "play";
        }
        else
        {
            action = "critical";
        }
        notifyObject.SendMessage("PlayAnimation", action);
    }


    void Awake()
    {
        XDataDragRotate xDate = GetComponent<XDataDragRotate>();
        if (xDate != null)
        {
            this.enabled = xDate.enabled;
            this.notifyObject = xDate.notifyObject;
        }
    }
}
