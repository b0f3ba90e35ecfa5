/*
 * Routes the field-less PBViewPVPSimple through ProtoFields, allocating a new instance when Read
 * is given null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewPVPSimple for DataModelSerializer.</summary>
    public static class PBViewPVPSimpleSerializer
    {
        /// <summary>
        /// Keep the returned object; with null input it is the only reference to what was read.
        /// </summary>
        public static global::view.PBViewPVPSimple Read(global::view.PBViewPVPSimple obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewPVPSimple(), protoReader);
        public static void Write(global::view.PBViewPVPSimple obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
