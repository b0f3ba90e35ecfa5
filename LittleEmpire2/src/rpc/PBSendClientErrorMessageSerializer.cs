/*
 * Connects the PBSendClientErrorMessage envelope to the ProtoFields helper for reading and
 * writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSendClientErrorMessage for DataModelSerializer.</summary>
    public static class PBSendClientErrorMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope before reading; otherwise the given instance is the
        /// target.
        /// </summary>
        public static global::rpc.PBSendClientErrorMessage Read(global::rpc.PBSendClientErrorMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSendClientErrorMessage(), protoReader);
        /// <summary>
        /// obj is passed on unchanged to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBSendClientErrorMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
