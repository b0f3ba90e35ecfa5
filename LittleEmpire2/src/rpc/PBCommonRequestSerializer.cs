/*
 * Reads and writes PBCommonRequest through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCommonRequest for DataModelSerializer.</summary>
    public static class PBCommonRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new PBCommonRequest, and ProtoFields.Read's result is
        /// returned.
        /// </summary>
        public static global::rpc.PBCommonRequest Read(global::rpc.PBCommonRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCommonRequest(), protoReader);
        /// <summary>
        /// Forwards obj to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBCommonRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
