/// <summary>
/// Holds a skill name with a hero icon name and a leftRight value, and has no behaviour of its own.
/// </summary>
public class SkillNameData
{
    public int leftRight;

    public string HeroIcon;

    public string SkillName;
}
