// Stand-in for the NSpeex voice codec's SpeexDecoder: reads back the samples SpeexEncoder stored.
namespace NSpeex
{
	public class SpeexDecoder
	{
		const int FrameSize = 160;

		public SpeexDecoder(BandMode mode, bool enhanced)
		{
		}

		/// <summary>
		/// Reads the samples of the bytes into the buffer and returns how many; a lost frame gives one frame of silence.
		/// </summary>
		public int Decode(byte[] inData, int inOffset, int inCount, short[] outData, int outOffset, bool lostFrame)
		{
			if (lostFrame)
			{
				System.Array.Clear(outData, outOffset, FrameSize);
				return FrameSize;
			}
			int count = inCount / 2;
			for (int i = 0; i < count; ++i)
			{
				outData[outOffset + i] = (short)(inData[inOffset + i * 2] | (inData[inOffset + i * 2 + 1] << 8));
			}
			return count;
		}
	}
}
