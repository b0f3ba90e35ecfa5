/*
 * Reads and writes the nested AllianceWarStatus enum as a raw Int32.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceSimple.AllianceWarStatus for DataModelSerializer.</summary>
    public static class PBViewAllianceSimpleAllianceWarStatusSerializer
    {
        /// <summary>
        /// obj is not consulted; since the enum names no values, a read of 2 simply becomes an
        /// AllianceWarStatus holding 2.
        /// </summary>
        public static global::view.PBViewAllianceSimple.AllianceWarStatus Read(global::view.PBViewAllianceSimple.AllianceWarStatus obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::view.PBViewAllianceSimple.AllianceWarStatus)protoReader.ReadInt32();
        public static void Write(global::view.PBViewAllianceSimple.AllianceWarStatus obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
