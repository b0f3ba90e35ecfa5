/*
 * Protobuf enum that numbers five values from 0 to 4 on the wire.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::ProtoBuf.ProtoContract(Name=@"ForwardChampionRound")]
    public enum ForwardChampionRound
    {
        /// <summary>
        /// Value is what travels on the wire, so changing it changes what existing data decodes to;
        /// for example, a stored 3 reads as ForwardChampionRound_Dim.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"FCR_Champion", Value=0)] FCR_Champion = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"ForwardChampionRound_Challenge", Value=1)] ForwardChampionRound_Challenge = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"ForwardChampionRound_Diamond", Value=2)] ForwardChampionRound_Diamond = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"ForwardChampionRound_Dim", Value=3)] ForwardChampionRound_Dim = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"ForwardChampionRound_Platinum", Value=4)] ForwardChampionRound_Platinum = 4,
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
