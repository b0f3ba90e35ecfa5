using LittleEmpire2.GameLogic.DataSystem;

namespace LittleEmpire2.GameLogic
{
    // Item types as PBItemConf.type holds them; the mastery item is the master scroll of ItemType.
    public enum ITEM_TYPE
    {
        IT_MASTERY_ITEM = ItemType.masterScroll
    }
}
