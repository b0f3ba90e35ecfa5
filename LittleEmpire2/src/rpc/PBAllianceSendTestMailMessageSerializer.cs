/*
 * Connects the outer PBAllianceSendTestMailMessage envelope to ProtoFields for encoding and
 * decoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceSendTestMailMessage for DataModelSerializer.</summary>
    public static class PBAllianceSendTestMailMessageSerializer
    {
        /// <summary>
        /// Null input yields a fresh envelope with its four members null; the read result is
        /// returned as is.
        /// </summary>
        public static global::rpc.PBAllianceSendTestMailMessage Read(global::rpc.PBAllianceSendTestMailMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceSendTestMailMessage(), protoReader);
        public static void Write(global::rpc.PBAllianceSendTestMailMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
