using System.Collections.Generic;

/// <summary>
/// One row object of a UIScrollViewPool: its widget, the index of the data it shows (-1 while
/// pooled) and the callbacks run when it is added, removed or destroyed.
/// </summary>
public class PoolItemObject
{
    public UIWidget ItemWidget;
    public int ItemIndex = -1;
    public List<EventDelegate> onAdd = new List<EventDelegate>();
    public List<EventDelegate> onRemove = new List<EventDelegate>();
    public List<EventDelegate> onDestory = new List<EventDelegate>();
}
