/*
 * Sends reads and writes of the whole envelope to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSetNameMessage for DataModelSerializer.</summary>
    public static class PBSetNameMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope with every member null, and the helper's result is
        /// returned.
        /// </summary>
        public static global::rpc.PBSetNameMessage Read(global::rpc.PBSetNameMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSetNameMessage(), protoReader);
        /// <summary>
        /// The envelope is passed on as given.
        /// </summary>
        public static void Write(global::rpc.PBSetNameMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
