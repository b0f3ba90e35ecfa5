/// <summary>
/// The index of a channel's list in DataSysUser.MojoConfs: the in-store list is the first, as
/// FirstBuyDiamondFrameWrapper reads it.
/// </summary>
public enum MojoChannelEnum
{
    IN_APP = 0,
}
