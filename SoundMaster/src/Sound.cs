using System;
using System.IO;
using System.Text;

namespace SoundMaster
{
	/// <summary>
	/// One sound stream, kept as its bytes: a chant .asf, a song .sng and each sample of a
	/// commentary .dat have this layout, which the sx converter turns into WAV and back:
	/// "SNDS", int32 sample rate, int16 channels, int16 bits per sample, int32 data size, then the
	/// PCM data as in a WAV file.
	/// </summary>
	public class Sound
	{
		private const int c_HeaderSize = 16;
		private byte[] m_Data = new byte[0];

		/// <summary>
		/// Length in bytes of the whole stream.
		/// </summary>
		public int Size
		{
			get { return m_Data.Length; }
		}

		public Sound()
		{
		}

		/// <summary>
		/// Reads one stream at the reader's position (a sample of a .dat).
		/// </summary>
		public Sound(BinaryReader r)
		{
			byte[] header = r.ReadBytes(c_HeaderSize);
			if (header.Length < c_HeaderSize || Encoding.ASCII.GetString(header, 0, 4) != "SNDS")
				throw new InvalidDataException("Not a sound stream");
			byte[] data = r.ReadBytes(BitConverter.ToInt32(header, 12));
			m_Data = new byte[c_HeaderSize + data.Length];
			header.CopyTo(m_Data, 0);
			data.CopyTo(m_Data, c_HeaderSize);
		}

		/// <summary>
		/// Takes the stream file as it is (e.g. a .asf made by sx).
		/// </summary>
		public void Load(string fileName)
		{
			m_Data = File.ReadAllBytes(fileName);
		}

		public void Save(BinaryWriter w)
		{
			w.Write(m_Data);
		}
	}
}
