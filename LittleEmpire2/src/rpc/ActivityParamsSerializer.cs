/*
 * Static read/write pair that hands ActivityParams encoding and decoding to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes ActivityParams for DataModelSerializer.</summary>
    public static class ActivityParamsSerializer
    {
        /// <summary>
        /// Works on the caller's instance when one is given, otherwise on a new ActivityParams, and
        /// returns whatever ProtoFields.Read returns.
        /// </summary>
        public static global::rpc.ActivityParams Read(global::rpc.ActivityParams obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.ActivityParams(), protoReader);
        public static void Write(global::rpc.ActivityParams obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
