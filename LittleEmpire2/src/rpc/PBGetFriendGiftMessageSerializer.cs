/*
 * Hands the PBGetFriendGiftMessage envelope to ProtoFields for decoding and encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetFriendGiftMessage for DataModelSerializer.</summary>
    public static class PBGetFriendGiftMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope before ProtoFields.Read fills it, and that result is
        /// returned.
        /// </summary>
        public static global::rpc.PBGetFriendGiftMessage Read(global::rpc.PBGetFriendGiftMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetFriendGiftMessage(), protoReader);
        /// <summary>
        /// The envelope is forwarded to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::rpc.PBGetFriendGiftMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
