/*
 * Moves PBGuideStatus as a plain Int32 instead of through ProtoFields. Write casts to int and Read
 * casts back without range checks, so an integer with no named member also round-trips, and Read's
 * obj argument plays no part in the result.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserGuide.PBGuideStatus for DataModelSerializer.</summary>
    public static class PBViewUserGuidePBGuideStatusSerializer
    {
        public static global::view.PBViewUserGuide.PBGuideStatus Read(global::view.PBViewUserGuide.PBGuideStatus obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::view.PBViewUserGuide.PBGuideStatus)protoReader.ReadInt32();
        public static void Write(global::view.PBViewUserGuide.PBGuideStatus obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
