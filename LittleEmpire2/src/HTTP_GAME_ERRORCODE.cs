/// <summary>
/// The server's error codes that the client names; a code's text is "error_" followed by its number.
/// </summary>
public enum HTTP_GAME_ERRORCODE
{
    /// <summary>The alliance war has started, so the formation can no longer change.</summary>
    ALLIANCE_WAR_MVP_ON,
}
