/*
 * Routes the outer message through the shared ProtoFields read and write calls.
 */
namespace rpc
{
    /// <summary>Reads and writes PBUseMasteryItemMessage for DataModelSerializer.</summary>
    public static class PBUseMasteryItemMessageSerializer
    {
        /// <summary>
        /// Use the returned object: on null input it is a newly created message, not the argument.
        /// </summary>
        public static global::rpc.PBUseMasteryItemMessage Read(global::rpc.PBUseMasteryItemMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBUseMasteryItemMessage(), protoReader);
        public static void Write(global::rpc.PBUseMasteryItemMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
