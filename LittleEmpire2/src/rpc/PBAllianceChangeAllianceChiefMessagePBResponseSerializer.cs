/*
 * Reads and writes the field-less PBAllianceChangeAllianceChiefMessage.PBResponse by delegating
 * both directions to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceChangeAllianceChiefMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceChangeAllianceChiefMessagePBResponseSerializer
    {
        /// <summary>
        /// Builds a new PBResponse when obj is null, so reading never begins with a missing target.
        /// </summary>
        public static global::rpc.PBAllianceChangeAllianceChiefMessage.PBResponse Read(global::rpc.PBAllianceChangeAllianceChiefMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceChangeAllianceChiefMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is forwarded without a null check.
        /// </summary>
        public static void Write(global::rpc.PBAllianceChangeAllianceChiefMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
