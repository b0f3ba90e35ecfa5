/*
 * Routes PBMysterySummonMessage.PBRequest through the shared ProtoFields read and write routines,
 * and holds no state of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMysterySummonMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMysterySummonMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null a new PBRequest is created first, and the value ProtoFields.Read
        /// returns comes back.
        /// </summary>
        public static global::rpc.PBMysterySummonMessage.PBRequest Read(global::rpc.PBMysterySummonMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMysterySummonMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes both arguments on as given.
        /// </summary>
        public static void Write(global::rpc.PBMysterySummonMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
