// Stand-in for the NSpeex voice codec's BandMode.
namespace NSpeex
{
	public enum BandMode
	{
		Narrow,
	}
}
