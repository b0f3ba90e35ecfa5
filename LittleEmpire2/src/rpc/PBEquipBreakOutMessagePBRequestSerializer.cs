/*
 * Converts PBEquipBreakOutMessage.PBRequest to and from a protobuf stream through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBEquipBreakOutMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBEquipBreakOutMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRequest, so key and nextStar always have a target; the result
        /// of ProtoFields.Read is returned.
        /// </summary>
        public static global::rpc.PBEquipBreakOutMessage.PBRequest Read(global::rpc.PBEquipBreakOutMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBEquipBreakOutMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is forwarded to ProtoFields.Write as is.
        /// </summary>
        public static void Write(global::rpc.PBEquipBreakOutMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
