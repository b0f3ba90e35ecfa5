/*
 * Routes the PBGetConfMessage envelope through ProtoFields for decoding and encoding.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetConfMessage for DataModelSerializer.</summary>
    public static class PBGetConfMessageSerializer
    {
        /// <summary>
        /// A null obj is turned into a new envelope before ProtoFields.Read fills it.
        /// </summary>
        public static global::rpc.PBGetConfMessage Read(global::rpc.PBGetConfMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetConfMessage(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write without any change.
        /// </summary>
        public static void Write(global::rpc.PBGetConfMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
