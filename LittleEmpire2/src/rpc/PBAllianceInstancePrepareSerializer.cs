/*
 * Entry point for reading and writing the whole PBAllianceInstancePrepare envelope through
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstancePrepare for DataModelSerializer.</summary>
    public static class PBAllianceInstancePrepareSerializer
    {
        /// <summary>
        /// A null obj becomes a fresh envelope whose four members all start null.
        /// </summary>
        public static global::rpc.PBAllianceInstancePrepare Read(global::rpc.PBAllianceInstancePrepare obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstancePrepare(), protoReader);
        /// <summary>
        /// Write forwards obj unchanged; unlike Read it substitutes nothing for null.
        /// </summary>
        public static void Write(global::rpc.PBAllianceInstancePrepare obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
