/*
 * Passes PBViewUserTech objects, with a protobuf reader or writer, on to ProtoFields for reading
 * and writing.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserTech for DataModelSerializer.</summary>
    public static class PBViewUserTechSerializer
    {
        /// <summary>
        /// When obj is null, a new PBViewUserTech is built first, so ProtoFields always receives an
        /// object to read into.
        /// </summary>
        public static global::view.PBViewUserTech Read(global::view.PBViewUserTech obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserTech(), protoReader);
        public static void Write(global::view.PBViewUserTech obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
