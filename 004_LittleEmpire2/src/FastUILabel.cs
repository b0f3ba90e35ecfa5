/// <summary>
/// The label of the floating battle texts.
/// </summary>
public class FastUILabel : UILabel
{
}
