/// <summary>
/// The label of the floating battle texts; RequestRebuild redraws it at once after its colours
/// change.
/// </summary>
public class FastUILabel : UILabel
{
    public void RequestRebuild()
    {
        MarkAsChanged();
    }
}
