/*
 * Reads and writes the outer PBAllianceUpdateSignatureMessage envelope through ProtoFields with
 * the given protobuf-net reader or writer.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceUpdateSignatureMessage for DataModelSerializer.</summary>
    public static class PBAllianceUpdateSignatureMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new envelope, so ProtoFields.Read never receives null.
        /// </summary>
        public static global::rpc.PBAllianceUpdateSignatureMessage Read(global::rpc.PBAllianceUpdateSignatureMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceUpdateSignatureMessage(), protoReader);
        /// <summary>
        /// Forwards obj to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBAllianceUpdateSignatureMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
