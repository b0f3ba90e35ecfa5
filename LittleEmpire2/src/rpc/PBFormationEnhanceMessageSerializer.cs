/*
 * Routes the PBFormationEnhanceMessage envelope through ProtoFields. Read fills in a missing
 * instance, and Write passes its arguments along untouched.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFormationEnhanceMessage for DataModelSerializer.</summary>
    public static class PBFormationEnhanceMessageSerializer
    {
        /// <summary>
        /// Creates the envelope when obj is null, then returns whatever ProtoFields.Read produces
        /// for it.
        /// </summary>
        public static global::rpc.PBFormationEnhanceMessage Read(global::rpc.PBFormationEnhanceMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFormationEnhanceMessage(), protoReader);
        public static void Write(global::rpc.PBFormationEnhanceMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
