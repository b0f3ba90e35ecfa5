/*
 * Hands PBCrusadePrepareMessage reads and writes to ProtoFields, and creates a new instance when
 * Read is given none.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadePrepareMessage for DataModelSerializer.</summary>
    public static class PBCrusadePrepareMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new message, while an existing one is passed through.
        /// </summary>
        public static global::rpc.PBCrusadePrepareMessage Read(global::rpc.PBCrusadePrepareMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCrusadePrepareMessage(), protoReader);
        public static void Write(global::rpc.PBCrusadePrepareMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
