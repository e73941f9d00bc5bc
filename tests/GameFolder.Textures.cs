using System;
using System.Drawing;
using System.IO;
using FifaLibrary08;

namespace Tests
{
	/// <summary>
	/// The sample textures and models, for the rows of GameFolder.Database.cs:
	/// - data\zdata_44.big: every name in ZdataTextures, 8x8 images of one colour each (Colour),
	///   plus the .o models (Model) of ball 1 (m50__1.o near, m51__1.o far), player 1 (m228__1.o)
	///   and referee head 1 (m230__1.o).
	/// - data\gui\assetCmn.big, assets.big and gui.big: every name in GuiTextures as a nested
	///   "path/name.big" holding "name.fsh" (one 8x8 image of Colour(name.fsh)).
	/// - LaunchDir\Templates: a copy of the repository's Templates (the referenced programs copy
	///   them beside the test assembly).
	/// </summary>
	public partial class GameFolder
	{
		public static readonly string[] ZdataTextures =
		{
			"t122__1.fsh", "t13__1_0_0.fsh", "t75__0_0_10.fsh", "t50__1.fsh", "t20__1.fsh", "t234__0.fsh", "to1_s.fsh",
			"t203__0_1.fsh", "t229__1_0_1_0.fsh", "t54__1.fsh", "t226__1_0.fsh", "covmap-1-1.fsh", "t230__1.fsh", "t231__1.fsh",
			"t21__1.fsh", "t22__1.fsh"
		};

		public static readonly string[] GuiTextures =
		{
			"data/gui/assetCmn/logos/t1", "data/gui/assets/banners/bnr_1", "data/gui/assets/kits/j00010",
			"data/gui/assets/heads/j00001", "data/gui/assets/stadiums/s1_0", "data/gui/loading/bg/lb1_0"
		};

		partial void WriteTextures()
		{
			string work = Path.Combine(Root, "..", "textures");
			Directory.CreateDirectory(work);
			string[] zdata = new string[ZdataTextures.Length + 4];
			for (int i = 0; i < ZdataTextures.Length; i++)
				zdata[i] = Texture(work, ZdataTextures[i], ZdataTextures[i].StartsWith("t75__") ? 2 : 1);
			string[] models = { "m50__1.o", "m51__1.o", "m228__1.o", "m230__1.o" };
			for (int i = 0; i < models.Length; i++)
			{
				zdata[ZdataTextures.Length + i] = Path.Combine(work, models[i]);
				File.WriteAllBytes(zdata[ZdataTextures.Length + i], Model(i >= 2));
			}
			NewArchive(Path.Combine(Data, "zdata_44.big"), zdata);

			string gui = Path.Combine(Data, "gui");
			Directory.CreateDirectory(gui);
			foreach (string archive in new[] { "assetCmn", "assets", "gui" })
			{
				string path = NewArchive(Path.Combine(gui, archive + ".big"));
				FifaBigFile big = new FifaBigFile(path);
				foreach (string name in GuiTextures)
				{
					if (archive == (name.Contains("assetCmn") ? "assetCmn" : name.Contains("assets") ? "assets" : "gui"))
					{
						string fsh = Texture(work, Path.GetFileName(name) + ".fsh", 1);
						big.ImportNewFileAs(NewArchive(Path.ChangeExtension(fsh, ".big"), fsh), name + ".big", false);
					}
				}
				big.Save();
			}

			string templates = Path.Combine(Path.GetDirectoryName(new Uri(typeof(GameFolder).Assembly.CodeBase).LocalPath), "Templates");
			Directory.CreateDirectory(Path.Combine(LaunchDir, "Templates"));
			foreach (string file in Directory.GetFiles(templates))
				File.Copy(file, Path.Combine(LaunchDir, "Templates", Path.GetFileName(file)));
		}

		private static string Texture(string folder, string name, int images)
		{
			Color[] colours = new Color[images];
			for (int i = 0; i < images; i++)
				colours[i] = Colour(name, i);
			string path = Path.Combine(folder, name);
			File.WriteAllBytes(path, Fsh(8, colours));
			return path;
		}

		/// <summary>
		/// The colour of image i of a sample texture.
		/// </summary>
		public static Color Colour(string fshName, int image = 0)
		{
			int h = 0;
			foreach (char c in fshName)
				h = h * 31 + c;
			return Color.FromArgb(255, h & 0xFF, (h >> 8) & 0xFF, image * 100);
		}

		/// <summary>
		/// A .o model in the layout Ball3D, Head3D and Model3D read: the marker 0x52415454, 0, 1, the
		/// model offset word 0, then a ball's mesh at 196; a head has the hair flag 1 and the hair
		/// word, its face mesh at 260 and its hair mesh right after. Each mesh is one triangle:
		/// vertices (1,2,3), (4,5,6), (7,8,9) (hair: +10), texture coordinates (v,0).
		/// </summary>
		public static byte[] Model(bool head)
		{
			MemoryStream s = new MemoryStream();
			BinaryWriter w = new BinaryWriter(s);
			w.Write(0x52415454); w.Write(0); w.Write(1); w.Write(0);
			if (head)
			{
				w.Write(1); w.Write(260 + 80 - 220);
			}
			w.Write(new byte[(head ? 260 : 196) - s.Length]);
			for (int mesh = 0; mesh < (head ? 2 : 1); mesh++)
			{
				w.Write(3);
				for (int v = 0; v < 3; v++)
				{
					w.Write(mesh * 10 + 3 * v + 1f); w.Write(mesh * 10 + 3 * v + 2f); w.Write(mesh * 10 + 3 * v + 3f);
					w.Write((float)v); w.Write(0f);
				}
				w.Write(1); w.Write(0); w.Write(1); w.Write(2);
			}
			return s.ToArray();
		}
	}
}
