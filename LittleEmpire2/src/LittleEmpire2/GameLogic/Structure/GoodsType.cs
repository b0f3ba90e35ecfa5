namespace LittleEmpire2.GameLogic.Structure
{
    /// <summary>
    /// Goods by their first gid. The hero goods' first gid is the main character's, as
    /// DataSysUser reads the main character's warrior config.
    /// </summary>
    public enum GoodsType
    {
        Hero = view.PBGoodsType.HERO * 1000000
    }
}
