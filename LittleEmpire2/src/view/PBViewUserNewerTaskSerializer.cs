/*
 * Hooks PBViewUserNewerTask into the shared ProtoFields reader and writer.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserNewerTask for DataModelSerializer.</summary>
    public static class PBViewUserNewerTaskSerializer
    {
        /// <summary>
        /// Read builds a new instance when obj is null and returns the helper's result. Write
        /// passes obj straight through.
        /// </summary>
        public static global::view.PBViewUserNewerTask Read(global::view.PBViewUserNewerTask obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserNewerTask(), protoReader);
        public static void Write(global::view.PBViewUserNewerTask obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
