/*
 * Connects the PBChangePasswordMessage envelope to ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChangePasswordMessage for DataModelSerializer.</summary>
    public static class PBChangePasswordMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBChangePasswordMessage, so the read always has a target
        /// to fill.
        /// </summary>
        public static global::rpc.PBChangePasswordMessage Read(global::rpc.PBChangePasswordMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChangePasswordMessage(), protoReader);
        /// <summary>
        /// The envelope is passed to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBChangePasswordMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
