using System;
using System.IO;
using FifaLibrary08;
using Microsoft.Win32;

namespace Tests
{
	/// <summary>
	/// The sample game folder every test works on, written with the project's own writers: data\
	/// with zdata_35.big (holding setplays.big with a few .FKS set plays) and fifa.fat, a launch
	/// folder for the programs, and the registry's Install Dir pointing at it.
	/// </summary>
	public partial class GameFolder
	{
		public readonly string Root;
		public readonly string Data;
		public readonly string LaunchDir;

		/// <summary>
		/// Game folders that earlier runs left (an hour old or more) are removed.
		/// </summary>
		static GameFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "FifaTests");
			if (!Directory.Exists(folder))
				return;
			foreach (string old in Directory.GetDirectories(folder))
			{
				try
				{
					if (Directory.GetCreationTimeUtc(old) < DateTime.UtcNow.AddHours(-1))
						Directory.Delete(old, true);
				}
				catch (IOException) { }
			}
		}

		public GameFolder()
		{
			string top = Path.Combine(Path.GetTempPath(), "FifaTests", Guid.NewGuid().ToString("N"));
			Root = Path.Combine(top, "FIFA 08");
			Data = Path.Combine(Root, "data");
			LaunchDir = Path.Combine(top, "launch");
			Directory.CreateDirectory(Data);
			Directory.CreateDirectory(LaunchDir);

			string work = Path.Combine(top, "work");
			Directory.CreateDirectory(work);
			for (int i = 0; i < 3; i++)
				File.WriteAllBytes(Path.Combine(work, "SCHEME" + i + ".FKS"), Fks(i, 100 + i * 10, -50 - i * 20));
			string setplays = NewArchive(Path.Combine(work, "setplays.big"), Directory.GetFiles(work, "*.FKS"));
			NewArchive(Path.Combine(Data, "zdata_35.big"), setplays);
			WriteDatabase();
			WriteTextures();
			new FatFile(Path.Combine(Data, "fifa.fat")).RegenerateAndSave();

			Registry.LocalMachine.CreateSubKey(@"SOFTWARE\EA SPORTS\FIFA 08").SetValue("Install Dir", Root + "\\");
			Environment.CurrentDirectory = LaunchDir;
		}

		/// <summary>
		/// data\cmn\fifa.db and data\cmn\fe\eng.db (GameFolder.Database.cs).
		/// </summary>
		partial void WriteDatabase();

		/// <summary>
		/// Textures and models in the zdata and GUI archives, and the launch folder's Templates
		/// (GameFolder.Textures.cs). The FAT is regenerated after it.
		/// </summary>
		partial void WriteTextures();

		/// <summary>
		/// An archive made as the programs make a new one (a single 0x00 byte), then filled.
		/// </summary>
		public static string NewArchive(string path, params string[] files)
		{
			File.WriteAllBytes(path, new byte[] { 0 });
			FifaBigFile big = new FifaBigFile(path);
			foreach (string file in files)
				big.ImportNewFile(file, false);
			big.Save();
			return path;
		}

		/// <summary>
		/// An .fsh (layout in Fsh.cs) of square images of the given side, one plain colour each.
		/// </summary>
		public static byte[] Fsh(int side, params System.Drawing.Color[] colors)
		{
			int image = 12 + side * side * 4;
			MemoryStream s = new MemoryStream();
			BinaryWriter w = new BinaryWriter(s);
			w.Write(System.Text.Encoding.ASCII.GetBytes("SHPI"));
			w.Write(16 + colors.Length * (8 + image));
			w.Write(colors.Length);
			w.Write(0);
			for (int i = 0; i < colors.Length; i++)
			{
				w.Write(System.Text.Encoding.ASCII.GetBytes("img" + i));
				w.Write(16 + colors.Length * 8 + i * image);
			}
			foreach (System.Drawing.Color c in colors)
			{
				w.Write(0x7D); w.Write(side); w.Write(side);
				for (int p = 0; p < side * side; p++)
				{
					w.Write(c.B); w.Write(c.G); w.Write(c.R); w.Write(c.A);
				}
			}
			return s.ToArray();
		}

		/// <summary>
		/// An .fsh file of 8x8 images in the colours Colour(name, i) gives.
		/// </summary>
		public static string FshFile(string folder, string name, int images)
		{
			string path = Path.Combine(folder, name);
			System.Drawing.Color[] colors = new System.Drawing.Color[images];
			for (int i = 0; i < images; i++)
				colors[i] = Colour(name, i);
			File.WriteAllBytes(path, Fsh(8, colors));
			return path;
		}

		/// <summary>
		/// A PNG of one colour in a white frame (the viewers key out the corner's colour).
		/// </summary>
		public static string Png(string folder, string name, System.Drawing.Color color, int width = 8, int height = 8)
		{
			string path = Path.Combine(folder, name);
			using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height))
			{
				using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
				{
					g.Clear(System.Drawing.Color.White);
					g.FillRectangle(new System.Drawing.SolidBrush(color), 1, 1, width - 2, height - 2);
				}
				bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
			}
			return path;
		}

		/// <summary>
		/// A set play with one standing of one attacking player with one movement (120 bytes).
		/// </summary>
		public static byte[] Fks(int scheme, int ballX, int ballY)
		{
			MemoryStream s = new MemoryStream();
			BinaryWriter w = new BinaryWriter(s);
			w.Write(1); w.Write(scheme); w.Write(4);
			w.Write((short)0); w.Write((short)(0x4000 + ballX)); w.Write((short)0); w.Write((short)(0x4000 + ballY));
			w.Write(1);
			w.Write(new byte[32]);
			w.Write(6); w.Write(0);
			w.Write((short)0); w.Write((short)100); w.Write((short)0); w.Write((short)0x4200); w.Write((short)0); w.Write((short)0x4300);
			w.Write(1);
			w.Write(0); w.Write(0); w.Write(0); w.Write(1); w.Write(0);
			w.Write((short)0); w.Write((short)0x4100); w.Write((short)0); w.Write((short)0x4180);
			w.Write(new byte[12]);
			return s.ToArray();
		}
	}
}
