/*
 * Three action kinds, set explicitly to 0, 1 and 2.
 */
namespace Facebook.Unity {
    public enum OGActionType {
        SEND = 0,
        ASKFOR = 1,
        TURN = 2
    }
}
