/*
 * Connects PBFormationSynthesisMessage.PBRequest to ProtoFields. Read supplies a new request when
 * given null, and Write forwards its arguments directly.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFormationSynthesisMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBFormationSynthesisMessagePBRequestSerializer
    {
        /// <summary>
        /// Passes obj, or a fresh PBRequest when obj is null, to ProtoFields.Read. The return value
        /// is the deserialised request the caller should use.
        /// </summary>
        public static global::rpc.PBFormationSynthesisMessage.PBRequest Read(global::rpc.PBFormationSynthesisMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFormationSynthesisMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBFormationSynthesisMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
