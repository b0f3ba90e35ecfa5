/*
 * Blocks repeat input while a button group animates: a click turns off this collider and every box
 * collider in the group. This collider returns after half a second, and the group's colliders
 * return when its tween ends with the group visible.
 */
using UnityEngine;
using System.Linq;

public class AdventureMenuButton : MonoBehaviour
{
    public Transform ButtonGroup;

    const float ClickDuration = 0.5f;
    public void OnClick()
    {
        GetComponent<Collider>().enabled = false;

        ButtonGroup.GetComponentsInChildren<BoxCollider>(true).ToList().ForEach(e =>
        {
            e.enabled = false;
        });

        Invoke("EnableCollider", ClickDuration);
    }

    void EnableCollider()
    {
        GetComponent<Collider>().enabled = true;
    }

    public void OnPlayTweenFinish()
    {
        // Reads the sprite of the first TweenAlpha in the group. An alpha above 0.5 means the
        // tween ended faded in, so a fade-out leaves the buttons off.
        bool isTranslucent = ButtonGroup.GetComponentsInChildren<TweenAlpha>(true)[0].GetComponent<UISprite>().alpha > 0.5f;
        if (isTranslucent)
        {
            ButtonGroup.GetComponentsInChildren<BoxCollider>(true).ToList().ForEach(e =>
            {
                e.enabled = true;
            });
        }
    }

    void Awake()
    {
        var baseType = GetComponent<XDataAdventureMenuButton>();
        if (baseType != null)
        {
            enabled = baseType.enabled;
            this.ButtonGroup = baseType.ButtonGroup;
        }
    }
}
