/*
 * Links the nested PBViewCrusade.PBHero type to ProtoFields for reading and writing.
 */
namespace view
{
    /// <summary>Reads and writes PBViewCrusade.PBHero for DataModelSerializer.</summary>
    public static class PBViewCrusadePBHeroSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBHero before ProtoFields.Read runs, and the value it returns
        /// is the result.
        /// </summary>
        public static global::view.PBViewCrusade.PBHero Read(global::view.PBViewCrusade.PBHero obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewCrusade.PBHero(), protoReader);
        /// <summary>
        /// Passes the hero on to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::view.PBViewCrusade.PBHero obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
