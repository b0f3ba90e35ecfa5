// Stand-in for the NSpeex voice codec's SpeexEncoder: frames of 16-bit samples, stored uncompressed as little-endian bytes.
namespace NSpeex
{
	public class SpeexEncoder
	{
		public SpeexEncoder(BandMode mode)
		{
			FrameSize = 160;
		}

		/// <summary>
		/// Samples in one frame.
		/// </summary>
		public int FrameSize { get; private set; }

		/// <summary>
		/// Writes the samples into the buffer and returns the bytes written.
		/// </summary>
		public int Encode(short[] inData, int inOffset, int inCount, byte[] outData, int outOffset, int outCount)
		{
			int count = System.Math.Min(inCount, outCount / 2);
			for (int i = 0; i < count; ++i)
			{
				short s = inData[inOffset + i];
				outData[outOffset + i * 2] = (byte)s;
				outData[outOffset + i * 2 + 1] = (byte)(s >> 8);
			}
			return count * 2;
		}
	}
}
