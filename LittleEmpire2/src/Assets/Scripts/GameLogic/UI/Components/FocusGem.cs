/*
 * Draws connector lines from one of three anchor sprites to each of a set of target objects.
 * Connect hides the anchors, destroys the lines made by the previous call and stores the targets.
 * The next LateUpdate builds the lines once and then clears the stored targets. For each target,
 * Add picks an anchor, and the private Connect overload adds a vertical line sprite, plus a
 * horizontal one when the target sits far to the side. Awake can take all references from an
 * XDataFocusGem on the same object.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.UI.Components;

namespace Assets.Scripts.GameLogic.UI.Components
{
    public class FocusGem : MonoBehaviour
    {
        public UISprite leftAnchor;
        public UISprite rightAnchor;
        public UISprite centerAnchor;
        public UIAtlas atlas;

        /// <summary>
        /// Width in pixels given to every line sprite, vertical and horizontal alike.
        /// </summary>
        public const int thick = 10;
        private GameObject[] items;

        private bool straight;
        /// <summary>
        /// Every line sprite made by AddSprite is kept here so the next public Connect call can
        /// destroy it.
        /// </summary>
        private List<GameObject> lines = new List<GameObject>();

        public void Connect(GameObject[] items, bool straight = false)
        {
            leftAnchor.gameObject.SetActive(false);
            rightAnchor.gameObject.SetActive(false);
            centerAnchor.gameObject.SetActive(false);

            foreach (var line in lines)
            {
                Destroy(line);
            }

            lines.Clear();
            this.items = items;
            this.straight = straight;
        }

        /// <summary>
        /// Lines are built here rather than in Connect, so target positions are read after this
        /// frame's Update calls. Clearing items makes the build run once per Connect.
        /// </summary>
        void LateUpdate()
        {
            if (items != null)
            {
                foreach (var item in items)
                {
                    Add(item, straight);
                }
                items = null;
            }
        }

        private void Add(GameObject item, bool straight)
        {
            UISprite connect0;
            if (straight)
            {
                connect0 = centerAnchor;
            }
            else
            {
                // World x decides the anchor: a target at or left of leftAnchor uses it, one at or
                // right of rightAnchor uses that, and anything between uses centerAnchor.
                if (item.transform.position.x <= leftAnchor.transform.position.x)
                {
                    connect0 = leftAnchor;
                }
                else
                {
                    if (item.transform.position.x >= rightAnchor.transform.position.x)
                    {
                        connect0 = rightAnchor;
                    }
                    else
                    {
                        connect0 = centerAnchor;
                    }
                }
            }
            Connect(connect0, item, straight);
        }

        private void Connect(UISprite connect0, GameObject connect1, bool straight)
        {
            connect0.gameObject.SetActive(true);
            Transform parent = connect1.transform.parent;
            // The anchor's world position is brought into the target's parent space, so both ends
            // compare directly with the target's localPosition.
            var c0p = parent.InverseTransformPoint(connect0.transform.position);
            var c1p = connect1.transform.localPosition;
            float x1 = c1p.x;
            float y0 = c0p.y;
            float x2 = c0p.x;
            float y1 = c1p.y;
            float linex = x2;
            if (!straight)
            {
                // The horizontal gap is truncated to whole units. At 40 or less, the target gets
                // only a vertical line at the anchor's x.
                int cX = (int)(System.Math.Abs(x1 - x2));
                if (cX > 40)
                {
                    int offset = x1 > x2 ? 6 : -6;

                    UISprite horizontal = AddSprite();
                    horizontal.transform.parent = parent;
                    // Example: anchor x 0 and target x 100 give cX 100 and offset 6. The
                    // horizontal piece is centred at x 56 on the anchor's y, and the vertical
                    // piece sits at x 104.2.
                    horizontal.transform.localPosition = new Vector3((x2 + x1) * .5f + offset, y0, 0);
                    // Rotated a quarter turn, so the sprite's height becomes the horizontal
                    // length.
                    horizontal.transform.localRotation = Quaternion.Euler(0, 0, 90);
                    horizontal.transform.localScale = new Vector3(1, 1, 1);
                    horizontal.height = cX;
                    horizontal.width = thick;

                    linex = x1 + offset * 0.70f;
                }
            }
            UISprite vertical = AddSprite();
            vertical.transform.parent = parent;
            vertical.transform.localPosition = new Vector3(linex, (y0 + y1) * .5f, 0);
            vertical.transform.localScale = new Vector3(1, 1, 1);
            // Spans from the anchor's y to the target's y and is centred halfway between them.
            vertical.height = (int)System.Math.Abs(y1 - y0);
            vertical.width = thick;
        }

        private UISprite AddSprite()
        {
            var item = new GameObject();
            var result = item.AddComponent<UISprite>();
            result.atlas = atlas;
            result.spriteName = "line";
            result.color = new Color(140.0f / 255.0f, 61.0f / 255.0f, 0, 1);
            // Lines take leftAnchor's draw depth, so they sit on the same layer as the anchors.
            result.depth = leftAnchor.depth;
            lines.Add(result.gameObject);
            return result;
        }

        void Awake()
        {
            XDataFocusGem component = this.GetComponent<XDataFocusGem>();
            if (component != null)
            {
                this.enabled = component.enabled;

                this.leftAnchor = component.leftAnchor;
                this.rightAnchor = component.rightAnchor;
                this.centerAnchor = component.centerAnchor;
                this.atlas = component.atlas;
            }
        }
    }
}
