/*
 * Protobuf contract for a notification with an end time: a content id with string parameters, a
 * priority, a separator index, and optional structured content made of l10nKey and value pairs.
 * Each of the three nested classes keeps its own extension store and has its own serializer class.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewGlobalNotification")]
    public partial class PBViewGlobalNotification : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// No initializer, so content stays null on a new object until assigned or read, unlike the
        /// string and list members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"content")]
        public view.PBViewGlobalNotification.PBViewL10nKeyValue content { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"contentId")]
        public string contentId { get; set; } = "";
        /// <summary>
        /// Empty list by default; parameters keep their stored order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"contentParams")]
        public global::System.Collections.Generic.List<string> contentParams { get; set; } = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(4, Name=@"contentSeperateIndex")]
        public int contentSeperateIndex { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"endTime")]
        public long endTime { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"priority")]
        public int priority { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewL10nKeyValue")]
        public partial class PBViewL10nKeyValue : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Holds the pairs in order; starts empty so entries can be added at once.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"msg")]
            public global::System.Collections.Generic.List<view.PBViewGlobalNotification.PBViewL10nKeyValue.PBExtraMsg> msg { get; set; } = new global::System.Collections.Generic.List<view.PBViewGlobalNotification.PBViewL10nKeyValue.PBExtraMsg>();

            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBExtraMsg")]
            public partial class PBExtraMsg : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// l10nKey is an int key and value its text, which defaults to empty rather than
                /// null.
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, Name=@"l10nKey")]
                public int l10nKey { get; set; }
                [global::ProtoBuf.ProtoMember(2, Name=@"value")]
                public string value { get; set; } = "";

                /// <summary>
                /// Each nesting level has a separate extension store, so undeclared fields at one
                /// level do not mix with those of another.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
