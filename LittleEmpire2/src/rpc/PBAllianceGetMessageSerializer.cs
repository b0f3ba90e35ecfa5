/*
 * Serializes the PBAllianceGetMessage envelope both ways through the shared ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetMessage for DataModelSerializer.</summary>
    public static class PBAllianceGetMessageSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new envelope before reading.
        /// </summary>
        public static global::rpc.PBAllianceGetMessage Read(global::rpc.PBAllianceGetMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetMessage(), protoReader);
        /// <summary>
        /// Forwards obj directly to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
