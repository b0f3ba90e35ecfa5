/*
 * Round-trips a view message through protobuf-net to check optional-field presence: an unset field
 * comes back as zero with its Specified flag false, while an explicitly assigned zero keeps the
 * flag true.
 */
using System.IO;
using ProtoBuf;
using view;
using Xunit;

public class ViewContractTests
{
	static PBViewUserAllianceAttribute RoundTrip(PBViewUserAllianceAttribute value)
	{
		using (var stream = new MemoryStream())
		{
			Serializer.Serialize(stream, value);
			// Rewinds the stream after writing; otherwise Deserialize would start at the end and
			// read no bytes.
			stream.Position = 0;
			return Serializer.Deserialize<PBViewUserAllianceAttribute>(stream);
		}
	}

	[Fact]
	public void UnsetOptionalFieldReadsZeroAndIsNotSpecified_SentZeroIsSpecified()
	{
		var unset = RoundTrip(new PBViewUserAllianceAttribute());
		Assert.Equal(0, unset.leftDailyMojo);
		Assert.False(unset.leftDailyMojoSpecified);

		var zero = RoundTrip(new PBViewUserAllianceAttribute { leftDailyMojo = 0 });
		Assert.Equal(0, zero.leftDailyMojo);
		Assert.True(zero.leftDailyMojoSpecified);
	}
}
