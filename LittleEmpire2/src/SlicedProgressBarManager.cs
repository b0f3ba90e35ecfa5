/*
 * Process-wide cache of one RectsGroup per material resource string. Each group is created on
 * first request and reused after, so bars with the same material share it.
 */
using System.Collections.Generic;

class SlicedProgressBarManager {

    internal static readonly SlicedProgressBarManager Instance = new SlicedProgressBarManager();
    private Dictionary<string, RectsGroup> groups = new Dictionary<string, RectsGroup>();

    internal RectsGroup GetGroup (string matRes) {
        RectsGroup group = null;
        if (groups.ContainsKey(matRes)) {
            group = groups[matRes];
        }
        if (group == null) {
            group = RectsGroup.Create(matRes, true);
            groups[matRes] = group;
        }
        return group;
    }

    /// <summary>
    /// Destroys each cached group but leaves the dictionary entries in place.
    /// </summary>
    internal void ClearGroup () {
        foreach (RectsGroup group in groups.Values) {
            group.Destroy();
        }
    }

}
