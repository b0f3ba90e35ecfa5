/// <summary>
/// The account detail that a register activity asks for; the activity rule gives it as a number.
/// </summary>
public enum PlayerRegisterType
{
    Name,
    QQ,
    Mail,
    Mobile,
    Verify,
}
