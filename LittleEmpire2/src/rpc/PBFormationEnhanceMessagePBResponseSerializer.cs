/*
 * Adapter for the field-less PBFormationEnhanceMessage.PBResponse. Reading and writing still go
 * through ProtoFields, and Read supplies an instance when none is given.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFormationEnhanceMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBFormationEnhanceMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBResponse so ProtoFields.Read has a target. The
        /// returned object is passed back unchanged.
        /// </summary>
        public static global::rpc.PBFormationEnhanceMessage.PBResponse Read(global::rpc.PBFormationEnhanceMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFormationEnhanceMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBFormationEnhanceMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
