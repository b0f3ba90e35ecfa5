/*
 * Routes PBViewUserOpenServerAttr through the shared ProtoFields read and write helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserOpenServerAttr for DataModelSerializer.</summary>
    public static class PBViewUserOpenServerAttrSerializer
    {
        /// <summary>
        /// When obj is null, Read starts from a new instance whose values are all zero. Callers
        /// should use the object Read returns.
        /// </summary>
        public static global::view.PBViewUserOpenServerAttr Read(global::view.PBViewUserOpenServerAttr obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserOpenServerAttr(), protoReader);
        public static void Write(global::view.PBViewUserOpenServerAttr obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
