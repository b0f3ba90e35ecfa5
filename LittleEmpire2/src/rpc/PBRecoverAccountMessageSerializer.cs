/*
 * Gives the outer account recovery message a typed read and write pair over the shared ProtoFields
 * helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRecoverAccountMessage for DataModelSerializer.</summary>
    public static class PBRecoverAccountMessageSerializer
    {
        /// <summary>
        /// Passing null creates a new PBRecoverAccountMessage to read into.
        /// </summary>
        public static global::rpc.PBRecoverAccountMessage Read(global::rpc.PBRecoverAccountMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRecoverAccountMessage(), protoReader);
        /// <summary>
        /// obj is passed on exactly as given.
        /// </summary>
        public static void Write(global::rpc.PBRecoverAccountMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
