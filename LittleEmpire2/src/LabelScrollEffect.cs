using UnityEngine;

/// <summary>
/// Counts the label on the same object from From up to To while enabled.
/// </summary>
public class LabelScrollEffect : MonoBehaviour
{
    public int From;
    public int To;
    public float Duration = 1f;

    private UILabel label;
    private float elapsed;

    void OnEnable()
    {
        elapsed = 0f;
        label = GetComponent<UILabel>();
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = Duration > 0f ? Mathf.Clamp01(elapsed / Duration) : 1f;
        if (label != null)
        {
            label.text = ((int)Mathf.Lerp(From, To, t)).ToString();
        }
    }
}
