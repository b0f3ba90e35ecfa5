/*
 * Gives static access to a hero artifact. Read passes the shared ProtoFields.Read either the
 * caller's object or, when that is null, a new empty one, and returns its result. Write passes the
 * object on with no null substitute.
 */
namespace view
{
    /// <summary>Reads and writes PBViewHeroArtifact for DataModelSerializer.</summary>
    public static class PBViewHeroArtifactSerializer
    {
        public static global::view.PBViewHeroArtifact Read(global::view.PBViewHeroArtifact obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewHeroArtifact(), protoReader);
        public static void Write(global::view.PBViewHeroArtifact obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
