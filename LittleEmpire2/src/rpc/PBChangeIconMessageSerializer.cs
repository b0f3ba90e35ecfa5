/*
 * Connects the PBChangeIconMessage envelope to ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChangeIconMessage for DataModelSerializer.</summary>
    public static class PBChangeIconMessageSerializer
    {
        /// <summary>
        /// The read goes into obj, or into a new PBChangeIconMessage when obj is null.
        /// </summary>
        public static global::rpc.PBChangeIconMessage Read(global::rpc.PBChangeIconMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChangeIconMessage(), protoReader);
        /// <summary>
        /// The envelope is handed to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBChangeIconMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
