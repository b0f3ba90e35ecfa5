/// <summary>
/// A member's alliance title as the member views carry it (title): 2 the chief, 3 an officer,
/// 4 an ordinary member. The screens test 2 and 3 for the two leaders' powers and icons
/// (ui_panel_icon_official2 and ui_panel_icon_official1).
/// </summary>
public enum AllianceChiefTitle
{
    AllianceTitleChief = 2,
    AllianceTitleOfficer = 3,
    AllianceTitleMember = 4
}

/// <summary>
/// The same titles as the alliance battle's member rows name them.
/// </summary>
public enum AllianceOfficeType
{
    OFFICE_SECOND_LEADER = AllianceChiefTitle.AllianceTitleChief,
    OFFICE_CO_LEADER = AllianceChiefTitle.AllianceTitleOfficer
}
