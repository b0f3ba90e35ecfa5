using System.Collections;

/// <summary>
/// One tab of the artifact list: picks the artifacts that the tab shows for a hero.
/// </summary>
internal interface TabStrategy
{
    ArrayList FilterData(long heroid);
}
