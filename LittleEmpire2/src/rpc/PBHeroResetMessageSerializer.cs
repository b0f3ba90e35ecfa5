/*
 * Top-level envelope adapter in which both methods forward PBHeroResetMessage to ProtoFields and
 * keep nothing between calls.
 */
namespace rpc
{
    /// <summary>Reads and writes PBHeroResetMessage for DataModelSerializer.</summary>
    public static class PBHeroResetMessageSerializer
    {
        /// <summary>
        /// A null obj yields a new envelope whose four message properties all start null.
        /// </summary>
        public static global::rpc.PBHeroResetMessage Read(global::rpc.PBHeroResetMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBHeroResetMessage(), protoReader);
        public static void Write(global::rpc.PBHeroResetMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
