/*
 * Reads and writes the PBAllianceChangeAllianceChiefMessage envelope through the shared
 * ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceChangeAllianceChiefMessage for DataModelSerializer.</summary>
    public static class PBAllianceChangeAllianceChiefMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new envelope whose parts all start as null.
        /// </summary>
        public static global::rpc.PBAllianceChangeAllianceChiefMessage Read(global::rpc.PBAllianceChangeAllianceChiefMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceChangeAllianceChiefMessage(), protoReader);
        /// <summary>
        /// Passes obj on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBAllianceChangeAllianceChiefMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
