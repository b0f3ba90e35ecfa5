/*
 * Routes the login request type through the shared ProtoFields read and write routines, and Read
 * makes sure a non-null target exists first.
 */
namespace rpc
{
    /// <summary>Reads and writes PBLoginMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBLoginMessagePBRequestSerializer
    {
        /// <summary>
        /// When obj is null a new, empty request is created; a non-null obj is passed on as the
        /// target instead.
        /// </summary>
        public static global::rpc.PBLoginMessage.PBRequest Read(global::rpc.PBLoginMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBLoginMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBLoginMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
