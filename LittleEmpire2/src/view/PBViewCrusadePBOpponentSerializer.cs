/*
 * Connects PBViewCrusade.PBOpponent to ProtoFields for reading and writing.
 */
namespace view
{
    /// <summary>Reads and writes PBViewCrusade.PBOpponent for DataModelSerializer.</summary>
    public static class PBViewCrusadePBOpponentSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBOpponent, whose strings start empty, before
        /// ProtoFields.Read is called.
        /// </summary>
        public static global::view.PBViewCrusade.PBOpponent Read(global::view.PBViewCrusade.PBOpponent obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewCrusade.PBOpponent(), protoReader);
        /// <summary>
        /// Hands the opponent to ProtoFields.Write unchanged.
        /// </summary>
        public static void Write(global::view.PBViewCrusade.PBOpponent obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
