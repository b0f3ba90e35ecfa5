/*
 * Reads and writes the PBAllianceChangeIconMessage envelope through the shared ProtoFields helper.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceChangeIconMessage for DataModelSerializer.</summary>
    public static class PBAllianceChangeIconMessageSerializer
    {
        /// <summary>
        /// A null obj is swapped for a freshly built envelope before reading.
        /// </summary>
        public static global::rpc.PBAllianceChangeIconMessage Read(global::rpc.PBAllianceChangeIconMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceChangeIconMessage(), protoReader);
        /// <summary>
        /// obj is not checked for null here.
        /// </summary>
        public static void Write(global::rpc.PBAllianceChangeIconMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
