/*
 * Sends the refresh wrapper through ProtoFields, with a new wrapper used when a read starts from
 * null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyRefreshMessage for DataModelSerializer.</summary>
    public static class PBMistyRefreshMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a wrapper with all four members null. Keep the returned object.
        /// </summary>
        public static global::rpc.PBMistyRefreshMessage Read(global::rpc.PBMistyRefreshMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyRefreshMessage(), protoReader);
        /// <summary>
        /// Forwards obj without inspection.
        /// </summary>
        public static void Write(global::rpc.PBMistyRefreshMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
