/*
 * Delegates PBViewRedEnvelopForAllianceLottery to ProtoFields in both directions, creating a fresh
 * entry when Read's obj is null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewRedEnvelopForAllianceLottery for DataModelSerializer.</summary>
    public static class PBViewRedEnvelopForAllianceLotterySerializer
    {
        /// <summary>
        /// Only the outer entry is allocated here; its user member stays null.
        /// </summary>
        public static global::view.PBViewRedEnvelopForAllianceLottery Read(global::view.PBViewRedEnvelopForAllianceLottery obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewRedEnvelopForAllianceLottery(), protoReader);
        public static void Write(global::view.PBViewRedEnvelopForAllianceLottery obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
