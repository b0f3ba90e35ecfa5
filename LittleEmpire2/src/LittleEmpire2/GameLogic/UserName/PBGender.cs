namespace LittleEmpire2.GameLogic.UserName
{
    // The player's sex as the server sends it; nothing in the tree fixes the numbers beyond 0 being unset.
    public enum PBGender { GENDER_MALE = 1, GENDER_FEMALE }
}
