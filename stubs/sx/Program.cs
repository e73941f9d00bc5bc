// Stand-in for the game's command-line sound converter sx, which SoundMaster (007) runs:
//   sx -sndstream in.wav -=out.asf   WAV to the game's sound stream
//   sx -wave in.asf -=out.wav        sound stream (.asf, .sng, a sample of a .dat) to WAV
// The stream is this project's format (see SoundMaster's Sound.cs): "SNDS", int32 sample rate,
// int16 channels, int16 bits per sample, int32 data size, then the PCM data as in the WAV.
// Only PCM WAV files are read. Exit code 0 on success, 1 with a message on stderr otherwise.
using System;
using System.IO;
using System.Text;

namespace Sx
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length != 3 || !args[2].StartsWith("-=") || (args[0] != "-wave" && args[0] != "-sndstream"))
			{
				Console.Error.WriteLine("usage: sx -sndstream in.wav -=out.asf | sx -wave in.asf -=out.wav");
				return 1;
			}
			try
			{
				BinaryReader r = new BinaryReader(new MemoryStream(File.ReadAllBytes(args[1])));
				int rate, bytesPerSecond = 0;
				short channels, bits;
				byte[] data;
				if (args[0] == "-sndstream")
				{
					if (Tag(r) != "RIFF")
						throw new InvalidDataException("not a WAV file");
					r.ReadInt32();
					if (Tag(r) != "WAVE")
						throw new InvalidDataException("not a WAV file");
					rate = 0; channels = 0; bits = 0; data = null;
					while (data == null)
					{
						string id = Tag(r);
						int size = r.ReadInt32();
						long next = r.BaseStream.Position + size + (size & 1);
						if (id == "fmt ")
						{
							if (r.ReadInt16() != 1)
								throw new InvalidDataException("only PCM WAV files are converted");
							channels = r.ReadInt16();
							rate = r.ReadInt32();
							r.ReadInt32();
							r.ReadInt16();
							bits = r.ReadInt16();
						}
						else if (id == "data")
						{
							if (rate == 0)
								throw new InvalidDataException("WAV data before its format");
							data = r.ReadBytes(size);
						}
						r.BaseStream.Position = next;
					}
				}
				else
				{
					if (Tag(r) != "SNDS")
						throw new InvalidDataException("not a sound stream");
					rate = r.ReadInt32();
					channels = r.ReadInt16();
					bits = r.ReadInt16();
					data = r.ReadBytes(r.ReadInt32());
					bytesPerSecond = rate * channels * bits / 8;
				}
				using (BinaryWriter w = new BinaryWriter(File.Create(args[2].Substring(2))))
				{
					if (args[0] == "-sndstream")
					{
						w.Write(Encoding.ASCII.GetBytes("SNDS"));
						w.Write(rate);
						w.Write(channels);
						w.Write(bits);
					}
					else
					{
						w.Write(Encoding.ASCII.GetBytes("RIFF"));
						w.Write(36 + data.Length);
						w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
						w.Write(16);
						w.Write((short)1);
						w.Write(channels);
						w.Write(rate);
						w.Write(bytesPerSecond);
						w.Write((short)(channels * bits / 8));
						w.Write(bits);
						w.Write(Encoding.ASCII.GetBytes("data"));
					}
					w.Write(data.Length);
					w.Write(data);
				}
				return 0;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("sx: " + args[1] + ": " + e.Message);
				return 1;
			}
		}

		private static string Tag(BinaryReader r)
		{
			return Encoding.ASCII.GetString(r.ReadBytes(4));
		}
	}
}
