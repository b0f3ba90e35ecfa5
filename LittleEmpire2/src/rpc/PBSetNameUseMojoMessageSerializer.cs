/*
 * Sends reads and writes of the whole envelope to the shared ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBSetNameUseMojoMessage for DataModelSerializer.</summary>
    public static class PBSetNameUseMojoMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope whose request and response start null, so check them
        /// after reading.
        /// </summary>
        public static global::rpc.PBSetNameUseMojoMessage Read(global::rpc.PBSetNameUseMojoMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBSetNameUseMojoMessage(), protoReader);
        /// <summary>
        /// The envelope is passed on with no null check here.
        /// </summary>
        public static void Write(global::rpc.PBSetNameUseMojoMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
