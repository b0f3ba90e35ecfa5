/*
 * Two row kinds, set explicitly to 0 for titles and 1 for items.
 */
namespace LittleEmpire2.GameLogic.UI {
    public enum ServerZoneItemType {
        ServerZoneTitle = 0,
        ServerZoneItem = 1
    }
}
