/*
 * Serializes the PBAllianceInstanceDropAppDetail envelope both ways through the shared ProtoFields
 * helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceDropAppDetail for DataModelSerializer.</summary>
    public static class PBAllianceInstanceDropAppDetailSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new envelope before reading, so callers may start from null.
        /// </summary>
        public static global::rpc.PBAllianceInstanceDropAppDetail Read(global::rpc.PBAllianceInstanceDropAppDetail obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceDropAppDetail(), protoReader);
        /// <summary>
        /// Forwards obj directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceInstanceDropAppDetail obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
