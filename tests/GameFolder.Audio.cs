using System;
using System.IO;
using System.Text;
using FifaLibrary08;
using SoundMaster;

namespace Tests
{
	/// <summary>
	/// The sample audio of 007, added by WriteAudio (the sound tests call it) and made with
	/// SoundMaster's own classes, for the rows of GameFolder.Database.cs: data\audio with
	/// - the chant sounds ChantA.asf, ChantB.asf, Anthem1.asf (streams of Pcm(1), Pcm(2) and the
	///   two seconds of Pcm(3, 16000)); chants.bin:
	///   ChantA for team 100 on Generic, ChantB for team 2 on Motivational, Anthem1 for region 0
	///   (England) on Background;
	/// - songlist.bin: slot 0 Song0 ("Title 0", "Artist 0", "Album 0"), slot 3 Song3 (likewise);
	///   Song0.sng, Song3.sng (streams of Pcm(50), Pcm(53));
	/// - audio.big holding chants.bin, songlist.bin and hdr_eng.big with the .hdr of Speech;
	///   dat_eng.big with their .dat, two samples each (sample i of Speech[k]: Pcm(10 * k + 10 + i)).
	/// A stream is the layout of Sound.cs: "SNDS", rate 8000, 1 channel, 8 bits, size, PCM.
	/// </summary>
	public partial class GameFolder
	{
		/// <summary>
		/// Players 1 and 4, team 2, stadium 1 and speech bound to no target.
		/// </summary>
		public static readonly string[] Speech = { "pn000001", "pn000004", "tn000002", "sn000001", "intro" };

		public string Audio
		{
			get { return Path.Combine(Data, "audio"); }
		}

		public void WriteAudio()
		{
			string work = Path.Combine(Root, "..", "audio");
			Directory.CreateDirectory(work);
			Directory.CreateDirectory(Audio);
			string[] chants = { "ChantA", "ChantB", "Anthem1" };
			for (int i = 0; i < chants.Length; i++)
				File.WriteAllBytes(Path.Combine(Audio, chants[i] + ".asf"), Snd(Pcm(i + 1, i == 2 ? 16000 : 400)));
			string[] hdrs = new string[Speech.Length], dats = new string[Speech.Length];
			for (int k = 0; k < Speech.Length; k++)
			{
				hdrs[k] = Empty(work, Speech[k] + ".hdr");
				dats[k] = Empty(work, Speech[k] + ".dat");
				SoundCollection sounds = new SoundCollection(new FifaFile(dats[k], false));
				for (int i = 0; i < 2; i++)
				{
					string asf = Path.Combine(work, "sample.asf");
					File.WriteAllBytes(asf, Snd(Pcm(10 * k + 10 + i)));
					Sound sound = new Sound();
					sound.Load(asf);
					sounds.Add(sound);
				}
				sounds.Save(dats[k]);
				CommentaryHeader header = new CommentaryHeader(new FifaFile(hdrs[k], false));
				header.Rebuild(sounds);
				header.Save(hdrs[k]);
			}
			NewArchive(Path.Combine(Audio, "dat_eng.big"), dats);
			string path = NewArchive(Path.Combine(Audio, "audio.big"), Empty(work, "chants.bin"), Empty(work, "songlist.bin"),
				NewArchive(Path.Combine(work, "hdr_eng.big"), hdrs));

			FifaBigFile audio = new FifaBigFile(path);
			ChantHeaders references = new ChantHeaders(audio.GetArchivedFile("chants.bin"));
			references.Add(Chant("ChantA", EChantType.Team, 100, EChantEvent.Generic));
			references.Add(Chant("ChantB", EChantType.Team, 2, EChantEvent.Motivational));
			references.Add(Chant("Anthem1", EChantType.Region, 0, EChantEvent.Background));
			references.Save();
			SongHeaders songs = new SongHeaders(audio.GetArchivedFile("songlist.bin"));
			foreach (int slot in new[] { 0, 3 })
			{
				SongHeader song = new SongHeader();
				song.Name = "Song" + slot;
				song.Info1 = "Title " + slot;
				song.Info2 = "Artist " + slot;
				song.Info3 = "Album " + slot;
				songs[slot] = song;
				File.WriteAllBytes(Path.Combine(Audio, song.Name + ".sng"), Snd(Pcm(50 + slot)));
			}
			songs.Save();
			audio.Save();
		}

		private static string Empty(string folder, string name)
		{
			string path = Path.Combine(folder, name);
			File.WriteAllBytes(path, new byte[0]);
			return path;
		}

		private static ChantHeader Chant(string name, EChantType type, int id, EChantEvent chantEvent)
		{
			ChantHeader h = new ChantHeader();
			h.Name = name;
			h.ChantType = type;
			h.Id = id;
			h.Event = chantEvent;
			return h;
		}

		/// <summary>
		/// 8-bit PCM: length bytes (seed * 7 + i) mod 256.
		/// </summary>
		public static byte[] Pcm(int seed, int length = 400)
		{
			byte[] pcm = new byte[length];
			for (int i = 0; i < length; i++)
				pcm[i] = (byte)(seed * 7 + i);
			return pcm;
		}

		/// <summary>
		/// The sound stream (or, with wave, the 8 kHz mono 8-bit PCM WAV file) of the PCM data.
		/// </summary>
		public static byte[] Snd(byte[] pcm, bool wave = false)
		{
			MemoryStream s = new MemoryStream();
			BinaryWriter w = new BinaryWriter(s);
			if (wave)
			{
				w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + pcm.Length); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
				w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
				w.Write(Encoding.ASCII.GetBytes("data"));
			}
			else
			{
				w.Write(Encoding.ASCII.GetBytes("SNDS")); w.Write(8000); w.Write((short)1); w.Write((short)8);
			}
			w.Write(pcm.Length);
			w.Write(pcm);
			return s.ToArray();
		}
	}
}
