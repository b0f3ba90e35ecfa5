/*
 * Describes one activity as nested protobuf-net contracts: the outer object carries numbered
 * scalar fields plus two sub-messages. PBUserExtendData holds a list of keyed entries, each with
 * an int, a list of ints and a string. Each nested class has its own serializer class and its own
 * extension storage, so unknown fields stay at the level where they were read.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserActivity")]
    public partial class PBViewUserActivity : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The field number, not the property or Name spelling, identifies each value in the binary
        /// encoding, so renumbering a member breaks reading data written earlier.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"actitityType")]
        public int actitityType { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"activityId")]
        public int activityId { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until field 3 is read or a caller assigns it; check
        /// for null before reading entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"data")]
        public view.PBViewUserActivity.PBUserExtendData data { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"isFinish")]
        public bool isFinish { get; set; }
        /// <summary>
        /// Likewise null until field 5 is read or assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"otherView")]
        public view.PBViewUserActivity.PBActivityOtherView otherView { get; set; }
        /// <summary>
        /// value1 through value4 have no presence tracking, so an absent field and an explicit 0
        /// read back the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"value1")]
        public int value1 { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"value2")]
        public int value2 { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"value3")]
        public int value3 { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"value4")]
        public int value4 { get; set; }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBActivityOtherView")]
        public partial class PBActivityOtherView : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"hasGotReward")]
            public bool hasGotReward { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUserExtendData")]
        public partial class PBUserExtendData : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Starts empty, so callers can iterate or add without a null check; reading appends
            /// decoded entries to whatever the list already holds.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"entry")]
            public global::System.Collections.Generic.List<view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry> entry { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserActivity.PBUserExtendData.PBUserActivityEntry>();

            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUserActivityEntry")]
            public partial class PBUserActivityEntry : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Nothing here ties a key to one value slot, and duplicate keys stay as separate
                /// entries in list order.
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, Name=@"key")]
                public string key { get; set; } = "";
                [global::ProtoBuf.ProtoMember(2, Name=@"valueInt")]
                public int valueInt { get; set; }
                /// <summary>
                /// Empty rather than null when field 3 is absent.
                /// </summary>
                [global::ProtoBuf.ProtoMember(3, Name=@"valueIntArray")]
                public global::System.Collections.Generic.List<int> valueIntArray { get; set; } = new global::System.Collections.Generic.List<int>();
                [global::ProtoBuf.ProtoMember(4, Name=@"valueString")]
                public string valueString { get; set; } = "";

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
