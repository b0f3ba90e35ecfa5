/*
 * Reads and writes the PBCreateAccountMessage envelope through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCreateAccountMessage for DataModelSerializer.</summary>
    public static class PBCreateAccountMessageSerializer
    {
        /// <summary>
        /// Creates the envelope when obj is null, then returns ProtoFields.Read's result.
        /// </summary>
        public static global::rpc.PBCreateAccountMessage Read(global::rpc.PBCreateAccountMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCreateAccountMessage(), protoReader);
        /// <summary>
        /// Forwards obj to ProtoFields.Write without change.
        /// </summary>
        public static void Write(global::rpc.PBCreateAccountMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
