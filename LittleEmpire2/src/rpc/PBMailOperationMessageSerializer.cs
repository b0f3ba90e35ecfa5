/*
 * Reads and writes the outer mail operation envelope by delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMailOperationMessage for DataModelSerializer.</summary>
    public static class PBMailOperationMessageSerializer
    {
        /// <summary>
        /// Substitutes a new envelope for a null obj, so the caller always gets back whatever
        /// ProtoFields.Read returns for a real instance.
        /// </summary>
        public static global::rpc.PBMailOperationMessage Read(global::rpc.PBMailOperationMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMailOperationMessage(), protoReader);
        public static void Write(global::rpc.PBMailOperationMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
