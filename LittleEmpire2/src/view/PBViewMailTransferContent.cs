/*
 * Describes a transferred mail as a protobuf-net contract of seventeen members: three user
 * parties, title and content text each with an id, a parameter list and an index, a reward list,
 * ids, time, status and type, and a list of keyed Pair entries. Four strings (content, contentId,
 * title, titleId) keep a nullable backing field with a Specified flag, while their getters return
 * an empty string when unset. Pair and the member-less StorageContent are nested contracts with
 * their own extension stores, each with its own serializer class.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewMailTransferContent")]
    public partial class PBViewMailTransferContent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// attackUser, defenceUser and sender have no initializer, so they are null until assigned
        /// or read from the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"attackUser")]
        public view.PBViewUserSimple attackUser { get; set; }
        /// <summary>
        /// The getter hides null: an unset content reads as "", so use contentSpecified to tell
        /// unset apart from an explicit empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"content")]
        public string content { get { return _content ?? ""; } set { _content = value; } }
        private string _content;
        /// <summary>
        /// Assigning null to content also clears the flag, because the flag only checks the backing
        /// field. Setting the flag to true on an unset field stores "".
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool contentSpecified { get { return _content != null; } set { if (value == (_content == null)) _content = value ? this.content : (string)null; } }
        [global::ProtoBuf.ProtoMember(3, Name=@"contentId")]
        public string contentId { get { return _contentId ?? ""; } set { _contentId = value; } }
        private string _contentId;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool contentIdSpecified { get { return _contentId != null; } set { if (value == (_contentId == null)) _contentId = value ? this.contentId : (string)null; } }
        /// <summary>
        /// contentParams and titleParams start as empty string lists, so neither is null on a fresh
        /// instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"contentParams")]
        public global::System.Collections.Generic.List<string> contentParams { get; set; } = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(5, Name=@"contentSeperateIndex")]
        public int contentSeperateIndex { get; set; }
        /// <summary>
        /// Each entry is a nested Pair; the list starts empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"data")]
        public global::System.Collections.Generic.List<view.PBViewMailTransferContent.Pair> data { get; set; } = new global::System.Collections.Generic.List<view.PBViewMailTransferContent.Pair>();
        [global::ProtoBuf.ProtoMember(7, Name=@"defenceUser")]
        public view.PBViewUserSimple defenceUser { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"id")]
        public long id { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"property")]
        public global::System.Collections.Generic.List<view.PBViewReward> property { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();
        [global::ProtoBuf.ProtoMember(10, Name=@"sender")]
        public view.PBViewUserSimple sender { get; set; }
        /// <summary>
        /// sendtime and status are 64-bit and have no presence flag, so an absent value reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"sendtime")]
        public long sendtime { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"status")]
        public long status { get; set; }
        /// <summary>
        /// Uses the same null-hiding getter and Specified flag as content, and titleId below
        /// follows the same rule.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name=@"title")]
        public string title { get { return _title ?? ""; } set { _title = value; } }
        private string _title;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool titleSpecified { get { return _title != null; } set { if (value == (_title == null)) _title = value ? this.title : (string)null; } }
        [global::ProtoBuf.ProtoMember(14, Name=@"titleId")]
        public string titleId { get { return _titleId ?? ""; } set { _titleId = value; } }
        private string _titleId;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool titleIdSpecified { get { return _titleId != null; } set { if (value == (_titleId == null)) _titleId = value ? this.titleId : (string)null; } }
        [global::ProtoBuf.ProtoMember(15, Name=@"titleParams")]
        public global::System.Collections.Generic.List<string> titleParams { get; set; } = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(16, Name=@"titleSeperateIndex")]
        public int titleSeperateIndex { get; set; }
        [global::ProtoBuf.ProtoMember(17, Name=@"transferType")]
        public int transferType { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Pair")]
        public partial class Pair : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Pair is one entry of data: an int key plus playback, a reward list, a battle
            /// summary, and int, int-list and valueString members. key has no presence flag and
            /// defaults to 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"key")]
            public int key { get; set; }
            /// <summary>
            /// playback and summary have no initializer, so they stay null until set.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"playback")]
            public VALRORIO.Data.PlaybackData playback { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"reward")]
            public global::System.Collections.Generic.List<view.PBViewReward> reward { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();
            [global::ProtoBuf.ProtoMember(4, Name=@"summary")]
            public view.PBBattleSummaryMessage summary { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"valueInt")]
            public int valueInt { get { return _valueInt ?? default(int); } set { _valueInt = value; } }
            private int? _valueInt;
            /// <summary>
            /// Only valueInt in Pair tracks presence. valueIntArray and reward start empty, and
            /// valueString reads 0 when absent.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            public bool valueIntSpecified { get { return _valueInt != null; } set { if (value == (_valueInt == null)) _valueInt = value ? this.valueInt : (int?)null; } }
            [global::ProtoBuf.ProtoMember(6, Name=@"valueIntArray")]
            public global::System.Collections.Generic.List<int> valueIntArray { get; set; } = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(7, Name=@"valueString")]
            public int valueString { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StorageContent")]
        public partial class StorageContent : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// StorageContent declares no members, so every field it receives is kept only in this
            /// extension store.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// This is the extension store for the outer message, separate from the stores of Pair and
        /// StorageContent.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
