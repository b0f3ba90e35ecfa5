/*
 * Passes PBGetHeroBaseInfoMessage.PBHeroBase reads and writes through to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetHeroBaseInfoMessage.PBHeroBase for DataModelSerializer.</summary>
    public static class PBGetHeroBaseInfoMessagePBHeroBaseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBHeroBase so that ProtoFields.Read has something to
        /// fill. Its return value goes back to the caller.
        /// </summary>
        public static global::rpc.PBGetHeroBaseInfoMessage.PBHeroBase Read(global::rpc.PBGetHeroBaseInfoMessage.PBHeroBase obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetHeroBaseInfoMessage.PBHeroBase(), protoReader);
        /// <summary>
        /// Write performs no null substitution and forwards obj directly.
        /// </summary>
        public static void Write(global::rpc.PBGetHeroBaseInfoMessage.PBHeroBase obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
