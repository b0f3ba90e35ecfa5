/*
 * Reads and writes the PBAllianceTitle enum as a bare Int32 rather than through ProtoFields.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAlliance.PBAllianceTitle for DataModelSerializer.</summary>
    public static class PBViewAlliancePBAllianceTitleSerializer
    {
        /// <summary>
        /// obj plays no part; the Int32 is cast straight to the enum, so any integer, named or not,
        /// comes back unchanged.
        /// </summary>
        public static global::view.PBViewAlliance.PBAllianceTitle Read(global::view.PBViewAlliance.PBAllianceTitle obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::view.PBViewAlliance.PBAllianceTitle)protoReader.ReadInt32();
        public static void Write(global::view.PBViewAlliance.PBAllianceTitle obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
