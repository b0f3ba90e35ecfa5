/*
 * Connects PBSendClientErrorMessage.PBRequest to the ProtoFields helper for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSendClientErrorMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBSendClientErrorMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, whose error is an empty string, before
        /// reading; a supplied instance is used as given.
        /// </summary>
        public static global::rpc.PBSendClientErrorMessage.PBRequest Read(global::rpc.PBSendClientErrorMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSendClientErrorMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBSendClientErrorMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
