/*
 * Four dialog modes, numbered by position from AUTOMATIC (0) to FEED (3).
 */
namespace Facebook.Unity {
    public enum ShareDialogMode {
        AUTOMATIC,
        NATIVE,
        WEB,
        FEED
    }
}
