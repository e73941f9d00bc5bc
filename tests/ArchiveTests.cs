/*
 * Checks the archive rules of FifaBigFile and FatFile, each test on a fresh GameFolder. A nested
 * archive saves back into its parent. A replaced entry keeps its name and compression. A one-byte
 * file is an empty archive. The fat finds new files only after UpdateBig and Save.
 */
using System.IO;
using FifaLibrary08;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The archive rules the set-play and file-manager jobs rest on.
	/// </summary>
	public class ArchiveTests
	{
		private readonly GameFolder m_Game = new GameFolder();

		private string Zdata
		{
			get { return Path.Combine(m_Game.Data, "zdata_35.big"); }
		}

		/// <summary>
		/// Writes the bytes to a file in the launch folder and returns its path, so that each
		/// import reads a real file from disk.
		/// </summary>
		private string Loose(string name, params byte[] bytes)
		{
			string path = Path.Combine(m_Game.LaunchDir, name);
			File.WriteAllBytes(path, bytes);
			return path;
		}

		[Fact]
		public void ANestedArchiveSavesItselfIntoItsParent()
		{
			FifaBigFile zdata = new FifaBigFile(Zdata);
			// The set-play archive is the first entry of zdata_35.big, so saving it rewrites that
			// entry inside zdata.
			FifaBigFile setplays = new FifaBigFile(zdata.Files[0]);
			setplays.ImportNewFile(Loose("NEW.FKS", 1, 2, 3), false);
			setplays.Save();

			FifaBigFile reread = new FifaBigFile(new FifaBigFile(Zdata).Files[0]);
			Assert.Equal(4, reread.NFiles);
			Assert.Equal(new byte[] { 1, 2, 3 }, reread.GetArchivedFile("new.fks").GetData());
			// The rewritten entry runs to the end of zdata: its compressed size equals the file
			// length less its start position.
			Assert.Equal(zdata.Files[0].CompressedSize, new FileInfo(Zdata).Length - zdata.Files[0].StartPosition);
		}

		[Fact]
		public void ImportReplacingKeepsTheNameAndCompression()
		{
			string path = GameFolder.NewArchive(Path.Combine(m_Game.LaunchDir, "a.big"), Loose("x.bin", 9, 9));
			FifaBigFile big = new FifaBigFile(path);
			big.Files[0].SetToCompress(true);
			big.Save();
			big = new FifaBigFile(path);
			Assert.True(big.Files[0].IsCompressed);

			// Entry 0 takes the four bytes of other.bin but keeps the name x.bin and the
			// compression set earlier.
			big.ImportReplacingFile(Loose("other.bin", 5, 6, 7, 8), 0);
			big.Save();
			big = new FifaBigFile(path);
			Assert.Equal("x.bin", big.Files[0].Name);
			Assert.True(big.Files[0].IsCompressed);
			Assert.Equal(4, big.Files[0].UncompressedSize);
			Assert.Equal(new byte[] { 5, 6, 7, 8 }, big.Files[0].GetData());
		}

		[Fact]
		public void AOneByteFileIsAnEmptyArchive()
		{
			string path = Loose("NewArchive.big", 0);
			FifaBigFile big = new FifaBigFile(path);
			Assert.Equal(0, big.NFiles);
			Assert.Null(big.GetArchivedFile("*.fsh"));
			Assert.Empty(big.GetArchivedFiles("*"));
			Assert.Equal(-1, big.GetArchivedFileIndex("x"));
		}

		[Fact]
		public void TheFatFollowsAnArchiveAndFindsItsFiles()
		{
			FifaBigFile zdata = new FifaBigFile(Zdata);
			zdata.ImportNewFile(Loose("t80__5.fsh", 1), true);
			zdata.Save();
			FatFile fat = new FatFile(Path.Combine(m_Game.Data, "fifa.fat"));
			Assert.False(fat.IsArchivedFilePresent("t80__5.fsh"));
			// After zdata is saved, the fat still lacks t80__5.fsh; only UpdateBig followed by
			// Save lets it find the file and its archive.
			fat.UpdateBig(zdata);
			fat.Save();

			fat = new FatFile(Path.Combine(m_Game.Data, "fifa.fat"));
			Assert.True(fat.IsArchivedFilePresent("t80__5.fsh"));
			Assert.Equal(new byte[] { 1 }, fat.GetArchivedFile("t80__5.fsh").GetData());
			Assert.Equal("zdata_35.big", fat.GetArchivingBigFile("t80__5.fsh").Name);
		}
	}
}
