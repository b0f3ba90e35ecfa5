/*
 * Converts PBResultType to and from its protobuf integer form for the shared serializer.
 */
namespace rpc
{
    /// <summary>Reads and writes PBResultType for DataModelSerializer.</summary>
    public static class PBResultTypeSerializer
    {
        /// <summary>
        /// obj is ignored and the raw Int32 is cast directly, so a value outside 0 to 3 passes
        /// through without a check.
        /// </summary>
        public static global::rpc.PBResultType Read(global::rpc.PBResultType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::rpc.PBResultType)protoReader.ReadInt32();
        public static void Write(global::rpc.PBResultType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
