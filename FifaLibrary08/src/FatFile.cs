/*
 * Keeps an index of the files stored in numbered archives named zdata_NN.big, which sit in the
 * same folder as the index file. Load reads a binary table: the "BFAT" tag, a hash initializer, a
 * count of archive names in 16-byte slots, a -1 marker, the entry size, the entry count, the
 * entries, and a closing -1. Save writes that same layout back. Entries are kept per archive in a
 * jagged array; UpdateBig rebuilds an archive's slice from its contents and CleanBig empties it.
 * Import and delete change the archive and its BhFile first, then rebuild that slice, save the
 * index and reload it from disk.
 */
namespace FifaLibrary08
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Windows.Forms;

	public class FatFile
	{
		/// <summary>
		/// Loads the index if the path exists, ignoring Load's result. Otherwise it builds an empty
		/// 99-slot index named fifa.fat in the path's folder, so m_FatName may differ from
		/// fileName.
		/// </summary>
		public FatFile(string fileName)
		{
			if (File.Exists(fileName))
			{
				m_FatName = fileName;
				Load(m_FatName);
			}
			else
			{
				// The test covers the whole path, folders included. For example,
				// "C:\\game08\\new.fat" yields the 12-byte entry layout.
				bool is08 = fileName.Contains("08");
				Create(Path.GetDirectoryName(fileName), is08);
			}
		}

		public ToolStripProgressBar ProgressBar
		{
			set{m_ProgressBar = value;}
		}

		public string FatName
		{
			get { return m_FatName; }
			set { m_FatName = value; }
		}

		/// <summary>
		/// This is the lowest archive index that GetAvailableBigFile will pick when it places an
		/// import; it defaults to 44.
		/// </summary>
		public int Min_Zdata
		{
			get { return m_MinZdata; }
			set { m_MinZdata = value; }
		}

		/// <summary>
		/// The flag is static on FatEntry, so it reflects the last Create or Load run by any
		/// FatFile instance.
		/// </summary>
		public bool IsFifa08()
		{
			return FatEntry.IsFifa08;
		}

		/// <summary>
		/// Sets up 99 empty slots named zdata_00.big to zdata_98.big. m_FatName and m_NBigFiles
		/// must be set before the loop, because GetZdataFileName builds the path from the first and
		/// returns null for an index not below the second.
		/// </summary>
		public void Create(string rootFolder, bool is08)
		{
			m_FatName = rootFolder + "\\fifa.fat";
			m_HashInitializer = 142434;
			m_NBigFiles = 99;
			m_BigFileNames = new string[m_NBigFiles];
			m_BigFirstIndex = new int[m_NBigFiles];
			m_BigFileCounter = new int[m_NBigFiles];
			for (int i = 0; i < m_NBigFiles; i++)
			{
				m_BigFileNames[i] = Path.GetFileName(GetZdataFileName(i));
				m_BigFirstIndex[i] = -1;
				m_BigFileCounter[i] = 0;
			}
			FatEntry.IsFifa08 = is08;
			FatEntry.IsFifa07 = !is08;
			// These sizes match FatEntry's two record layouts: 4+2+1+1+4 = 12 bytes, and 4×4+1+1+2
			// = 20 bytes.
			m_FatEntrySize = is08 ? 12 : 20;
			m_NFiles = 0;
			m_JaggedFatEntries = new FatEntry[m_NBigFiles][];
			for (int i = 0; i < m_NBigFiles; i++)
			{
				m_JaggedFatEntries[i] = new FatEntry[m_BigFileCounter[i]];
			}
		}

		/// <summary>
		/// Returns false if the file is missing, the tag is wrong, a slot name is not a plain file
		/// name, or the -1 after the names is absent. Fields read before a failed check keep their
		/// new values. It returns true only when the trailing -1 is found.
		/// </summary>
		public bool Load(string fileName)
		{
			if (!File.Exists(fileName)) return false;

			FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			BinaryReader br = new BinaryReader(fs);
			char[] c = br.ReadChars(4);
			if (c[0] != 'B' || c[1] != 'F' || c[2] != 'A' || c[3] != 'T')
			{
				br.Close();
				fs.Close();
				return false;
			}
			m_HashInitializer = br.ReadInt32();
			m_NBigFiles = br.ReadInt32();
			m_BigFileNames = new string[m_NBigFiles];
			m_BigFirstIndex = new int[m_NBigFiles];
			m_BigFileCounter = new int[m_NBigFiles];
			for (int i = 0; i < m_NBigFiles; i++)
			{
				// Each archive name takes a fixed 16-byte slot that ends at its first zero byte.
				m_BigFileNames[i] = FifaUtil.ReadNullTerminatedByteArray(br, 16);
				m_BigFirstIndex[i] = -1;
				m_BigFileCounter[i] = 0;
				// Names are later joined to the index folder, so anything that could step outside
				// that folder fails the load.
				if (!IsPlainFileName(m_BigFileNames[i]))
				{
					br.Close();
					fs.Close();
					return false;
				}
			}

			int endMarker = br.ReadInt32();
			if (endMarker != -1)
			{
				br.Close();
				fs.Close();
				return false;
			}
			m_FatEntrySize = br.ReadInt32();
			m_NFiles = br.ReadInt32();
			FatEntry[] list = new FatEntry[m_NFiles];
			// An entry size other than 12 or 20 clears both flags. FatEntry.Load then reads
			// nothing, and the entry loop leaves the stream where it is.
			FatEntry.IsFifa08 = m_FatEntrySize == 12;
			FatEntry.IsFifa07 = m_FatEntrySize == 20;
			for (int i = 0; i < m_NFiles; i++)
			{
				list[i] = new FatEntry();
				list[i].Load(br);
				int n = list[i].BigFileId;
				// BigFileId must be below m_NBigFiles, or indexing the counters throws.
				m_BigFileCounter[n]++;
				if (m_BigFirstIndex[n] == -1)
				{
					m_BigFirstIndex[n] = i;
				}
			}
			// Grouping assumes each archive's entries are stored next to each other. For example,
			// ids 0,0,2 give slice 0 = entries 0–1 and slice 2 = entry 2. An empty archive keeps
			// first index -1, but its copy loop never runs.
			m_JaggedFatEntries = new FatEntry[m_NBigFiles][];
			for (int i = 0; i < m_NBigFiles; i++)
			{
				m_JaggedFatEntries[i] = new FatEntry[m_BigFileCounter[i]];
				int firstIndex = m_BigFirstIndex[i];
				for (int j = 0; j < m_BigFileCounter[i]; j++)
				{
					m_JaggedFatEntries[i][j] = list[firstIndex + j];
				}
			}

			endMarker = br.ReadInt32();
			br.Close();
			fs.Close();
			return endMarker == -1;
		}

		/// <summary>
		/// Writes entries archive by archive, in slot order, which keeps the grouping Load relies
		/// on. It returns true whenever no exception escapes.
		/// </summary>
		public bool Save()
		{
			string fileName = m_FatName;
			FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
			BinaryWriter bw = new BinaryWriter(fs);
			bw.Write((byte)'B');
			bw.Write((byte)'F');
			bw.Write((byte)'A');
			bw.Write((byte)'T');
			bw.Write(m_HashInitializer);
			bw.Write(m_NBigFiles);
			for (int i = 0; i < m_NBigFiles; i++)
			{
				int length = m_BigFileNames[i].Length;
				// BinaryWriter's default UTF-8 encoding writes one byte per ASCII character, and
				// the padding loop counts characters. A 13-character name gets 3 zero bytes.
				bw.Write(m_BigFileNames[i].ToCharArray(0,length));
				for (int j = length; j < 16; j++)
				{
					bw.Write((byte)0);
				}
			}
			bw.Write(-1);
			bw.Write(m_FatEntrySize);
			// m_NFiles must equal the total length of all slices; UpdateBig and CleanBig keep it
			// so.
			bw.Write(m_NFiles);
			for (int i = 0; i < m_NBigFiles; i++)
			{
				for (int j = 0; j < m_JaggedFatEntries[i].Length; j++)
				{
					m_JaggedFatEntries[i][j].Save(bw);
				}
			}
			bw.Write(-1);
			bw.Close();
			fs.Close();
			return true;
		}

		private static bool IsPlainFileName(string name)
		{
			// Path.GetInvalidFileNameChars includes the directory separator characters, so a name
			// with a separator is rejected along with null, "." and "..".
			return name != null && name != "." && name != ".." && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}

		public int SearchBigName(string fileName)
		{
			// The comparison is exact and case-sensitive; -1 means no slot carries that name.
			for(int i=0; i<m_NBigFiles; i++)
			{
				if (m_BigFileNames[i] == fileName)
				{
					return i;
				}
			}
			return -1;
		}

		public void UpdateBig(FifaBigFile bigFile)
		{
			// An archive whose name matches no slot is silently ignored.
			int bigId = SearchBigName(bigFile.Name);
			if (bigId >= 0)
			{
				UpdateBig(bigId, bigFile);
			}
		}

		/// <summary>
		/// Rebuilds every slot from the archives on disk and then saves the index. Each existing
		/// archive gets its BhFile regenerated and its slice rebuilt; each missing archive has its
		/// slice emptied.
		/// </summary>
		public void RegenerateAndSave()
		{
			if (m_ProgressBar != null)
			{
				// The bar's maximum counts only archives that exist, matching how often the main
				// loop increments Value.
				int numberOfZdata = 0;
				for (int i = 0; i < m_NBigFiles; i++)
				{
					string name = GetZdataFileName(i);
					if (File.Exists(name))
					{
						numberOfZdata++;
					}
				}
				m_ProgressBar.Maximum = numberOfZdata;
			}
			for (int i = 0; i < m_NBigFiles; i++)
			{
				string fileName = GetZdataFileName(i);
				if (File.Exists(fileName))
				{
					FifaBigFile big = new FifaBigFile(fileName);
					BhFile bh = new BhFile(big, false);
					bh.Save();
					UpdateBig(i, big);
					if (m_ProgressBar != null)
					{
						m_ProgressBar.Value++;
					}
				}
				else
				{
					CleanBig(i, fileName);
				}
			}
			Save();
			if (m_ProgressBar != null)
			{
				m_ProgressBar.Value = 0;
			}
		}

		/// <summary>
		/// Replaces one archive's slice with entries built from the archive's file list. The old
		/// slice length is subtracted from m_NFiles and the new one added, so the total stays
		/// consistent.
		/// </summary>
		public void UpdateBig(int bigId, FifaBigFile bigFile)
		{
			if (m_JaggedFatEntries != null && m_JaggedFatEntries.Length > bigId)
			{
				m_NFiles -= m_JaggedFatEntries[bigId].Length;
			}
			m_JaggedFatEntries[bigId] = new FatEntry[bigFile.NFiles];
			for (int i = 0; i < bigFile.NFiles; i++)
			{
				FatEntry fatEntry = new FatEntry();
				string fileName = bigFile.Files[i].Name;
				string extension = Path.GetExtension(fileName);
				// Two specific hash results are swapped for fixed values before the bucket is
				// derived, so the bucket uses the replaced hash.
				fatEntry.Hash = FifaUtil.ComputeHash(fileName);
				if (fatEntry.Hash == 145807230)
				{
					fatEntry.Hash = -1217024252;
				}
				if (fatEntry.Hash == 505654402)
				{
					fatEntry.Hash = -857177080;
				}
				fatEntry.Bucket = FifaUtil.ComputeBucket(fatEntry.Hash, extension);
				// Order is the file's position inside the archive; GetArchivedFile later uses that
				// position to fetch it.
				fatEntry.Order = i;
				fatEntry.UncompressedSize = bigFile.Files[i].UncompressedSize;
				fatEntry.BigFileId = bigId;
				fatEntry.IsCompressed = bigFile.Files[i].IsToCompress;
				// Names starting with "event" and ending in ".bin", and the two listed hashes,
				// record their stored size and are marked uncompressed.
				if (extension == ".bin" && fileName.StartsWith("event"))
				{
					fatEntry.UncompressedSize = bigFile.Files[i].CompressedSize;
					fatEntry.IsCompressed = false;
				}
				if (fatEntry.Hash == 1252493406 || fatEntry.Hash == 1904719159)
				{
					fatEntry.UncompressedSize = bigFile.Files[i].CompressedSize;
					fatEntry.IsCompressed = false;
				}

				// Fixed sizes by name prefix override anything set above, and the first matching
				// prefix in the chain wins. "m228__morph_target.o" skips every branch, because no
				// other prefix matches it.
				if (fileName.StartsWith("m228_") && fileName != "m228__morph_target.o")
				{
					fatEntry.UncompressedSize = 76800;
				}
				else if (fileName.StartsWith("m222_"))
				{
					fatEntry.UncompressedSize = 99104;
				}
				else if (fileName.StartsWith("m316_"))
				{
					fatEntry.UncompressedSize = 25952;
				}
				else if (fileName.StartsWith("m43_"))
				{
					fatEntry.UncompressedSize = 29472;
				}
				else if (fileName.StartsWith("m44_"))
				{
					fatEntry.UncompressedSize = 34704;
				}
				else if (fileName.StartsWith("m495_"))
				{
					fatEntry.UncompressedSize = 28576;
				}
				else if (fileName.StartsWith("m432_"))
				{
					fatEntry.UncompressedSize = 28576;
				}
				else if (fileName.StartsWith("t21_"))
				{
					fatEntry.UncompressedSize = 65808;
				}
				else if (fileName.StartsWith("m724_") || fileName.StartsWith("m726_"))
				{
					fatEntry.UncompressedSize = 8528;
				}
				else if (fileName.StartsWith("m725_") || fileName.StartsWith("m727_"))
				{
					fatEntry.UncompressedSize = 49264;
				}
				else if (fileName.StartsWith("m723_"))
				{
					fatEntry.UncompressedSize = 61888;
				}
				m_JaggedFatEntries[bigId][i] = fatEntry;
			}
			m_NFiles += m_JaggedFatEntries[bigId].Length;
			// The slot takes the archive's own name, which FifaBigFile supplies.
			m_BigFileNames[bigId] = bigFile.Name;
		}

		/// <summary>
		/// Empties a slot and keeps m_NFiles consistent. Only the file-name part of bigName is
		/// stored.
		/// </summary>
		public void CleanBig(int bigId, string bigName)
		{
			m_NFiles -= m_JaggedFatEntries[bigId].Length;
			m_JaggedFatEntries[bigId] = new FatEntry[0];
			m_BigFileNames[bigId] = Path.GetFileName(bigName);
		}

		public bool IsArchivedFilePresent(string fileName)
		{
			// The lookup hash does not go through the replacements UpdateBig applies. Any entry
			// with an equal hash counts as a match.
			int hash = FifaUtil.ComputeHash(fileName);
			for (int bigId = m_NBigFiles - 1; bigId >= 0; bigId--)
			{
				for (int i = 0; i < m_JaggedFatEntries[bigId].Length; i++)
				{
					if (hash == m_JaggedFatEntries[bigId][i].Hash)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Both bounds are inclusive, and both must be valid slot indexes.
		/// </summary>
		public bool IsArchivedFilePresent(int hash, int minBigFileNumber, int maxBigFileNumber)
		{
			for (int bigId = minBigFileNumber; bigId <= maxBigFileNumber; bigId++)
			{
				for (int i = 0; i < m_JaggedFatEntries[bigId].Length; i++)
				{
					if (hash == m_JaggedFatEntries[bigId][i].Hash)
					{
						return true;
					}
				}
			}
			return false;
		}

		public FifaFile GetArchivedFile(string fileName)
		{
			int hash = FifaUtil.ComputeHash(fileName);
			// Searching from the highest slot downward means the highest-numbered archive holding
			// the hash wins.
			for (int bigId = m_NBigFiles - 1; bigId >= 0; bigId--)
			{
				for (int i = 0; i < m_JaggedFatEntries[bigId].Length; i++)
				{
					FatEntry fatEntry = m_JaggedFatEntries[bigId][i];
					if (hash == fatEntry.Hash)
					{
						string bigFileName = Path.GetDirectoryName(m_FatName) + "\\" + m_BigFileNames[bigId];
						FifaBigFile bigFile = new FifaBigFile(bigFileName);
						if (bigFile != null)
						{
							return bigFile.GetArchivedFile(i);
						}
						else
						{
							return null;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Opens the archive that holds the name, searching from the highest slot. Slot 0 is never
		/// searched, because the loop stops at 1.
		/// </summary>
		public FifaBigFile GetArchivingBigFile(string fileName)
		{
			int hash = FifaUtil.ComputeHash(fileName);
			for (int bigId = m_NBigFiles - 1; bigId >= 1; bigId--)
			{
				for (int i = 0; i < m_JaggedFatEntries[bigId].Length; i++)
				{
					FatEntry fatEntry = m_JaggedFatEntries[bigId][i];
					if (hash == fatEntry.Hash)
					{
						string bigFileName = Path.GetDirectoryName(m_FatName) + "\\" + m_BigFileNames[bigId];
						FifaBigFile bigFile = new FifaBigFile(bigFileName);
						if (bigFile != null)
						{
							return bigFile;
						}
						else
						{
							return null;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Scans slots from m_MinZdata upward. It returns the first existing archive with fewer
		/// than 500 files, or creates an archive for the first missing slot. It returns null if
		/// every slot from m_MinZdata up exists and is full.
		/// </summary>
		private FifaBigFile GetAvailableBigFile()
		{
			for (int i = m_MinZdata; i < m_NBigFiles; i++)
			{
				string bigFileName = Path.GetDirectoryName(m_FatName) + "\\" + m_BigFileNames[i];
				FifaBigFile bigFile;
				if (File.Exists(bigFileName))
				{
					bigFile = new FifaBigFile(bigFileName);
					if (bigFile.NFiles < 500)
					{
						return bigFile;
					}
				}
				else
				{
					return CreateNewBigFile(m_BigFileNames[i]);
				}
			}
			return null;
		}

		private FifaBigFile CreateNewBigFile(string bigFileName)
		{
			bigFileName = Path.GetDirectoryName(m_FatName) + "\\" + bigFileName;
			// FileMode.Create overwrites any existing file. A single zero byte is written before
			// the file is opened as a FifaBigFile.
			FileStream fs = new FileStream(bigFileName, FileMode.Create, FileAccess.Write);
			fs.WriteByte(0);
			fs.Close();
			return new FifaBigFile(bigFileName);
		}

		/// <summary>
		/// Formats the number to two digits, so 7 becomes "zdata_07.big". The archive is opened or
		/// created and used for every import until ResetDefaultZdata. It is added to the index only
		/// if its name matches a slot.
		/// </summary>
		public FifaBigFile SetDefaultZdata(int zdataNumber)
		{
			string defaultZdataName = "zdata_" + zdataNumber.ToString("D2") + ".big";
			string defaultZdataFileName = Path.GetDirectoryName(m_FatName) + "\\" + defaultZdataName;
			m_DefaultZdataFileName = defaultZdataFileName;
			if (File.Exists(defaultZdataFileName))
			{
				m_DefaultZdataFile = new FifaBigFile(m_DefaultZdataFileName);
			}
			else
			{
				m_DefaultZdataFile = CreateNewBigFile(defaultZdataName);
			}
			return m_DefaultZdataFile;
		}

		/// <summary>
		/// Only the file is cleared; m_DefaultZdataFileName stays set. The next ImportFileAs
		/// therefore reopens that archive and makes it the default again.
		/// </summary>
		public void ResetDefaultZdata()
		{
			m_DefaultZdataFile = null;
		}

		/// <summary>
		/// Uses the default archive first, then the archive already holding archivedName, then an
		/// available one. It returns false only when none is found. The source file is deleted only
		/// after the index has been saved and reloaded.
		/// </summary>
		public bool ImportFileAs(string fileName, string archivedName, bool delete, bool isToCompress)
		{
			FifaBigFile bigFile;
			if (m_DefaultZdataFile != null)
			{
				bigFile = m_DefaultZdataFile;
			}
			else
			{
				bigFile = GetArchivingBigFile(archivedName);
				if (bigFile == null)
				{
					bigFile = GetAvailableBigFile();
				}
			}
			if (bigFile == null)
			{
				return false;
			}
			bigFile.ImportFileAs(fileName, archivedName, isToCompress);
			bigFile.Save();
			BhFile bh = new BhFile(bigFile, true);
			bh.Save();
			// This step must follow bigFile.Save and the BhFile save, because UpdateBig reads the
			// archive's updated file list.
			UpdateBig(bigFile);
			Save();
			if (m_DefaultZdataFileName != null)
			{
				// The archive on disk has changed, so the default is reopened rather than reused.
				m_DefaultZdataFile = new FifaBigFile(m_DefaultZdataFileName);
			}
			// Reloading replaces every slice with what Save has just written.
			Load(m_FatName);
			if (delete)
			{
				File.Delete(fileName);
			}
			return true;
		}

		public bool ImportFile(string fileName, bool delete, bool isToCompress)
		{
			string archivedName = Path.GetFileName(fileName);
			return ImportFileAs(fileName, archivedName, delete, isToCompress);
		}

		/// <summary>
		/// The lookup uses the file-name part, but the full fileName goes to bigFile.Delete.
		/// Archive 0 is never searched, so a file held only there returns false.
		/// </summary>
		public bool DeleteFile(string fileName)
		{
			string archivedName = Path.GetFileName(fileName);
			FifaBigFile bigFile = GetArchivingBigFile(archivedName);
			if (bigFile == null)
			{
				return false;
			}
			bigFile.Delete(fileName);
			bigFile.Save();
			BhFile bh = new BhFile(bigFile, true);
			bh.Save();
			UpdateBig(bigFile);
			Save();
			// Path.GetFileName returns null for a null path, so this test is false when no default
			// has ever been set.
			if (Path.GetFileName(m_DefaultZdataFileName) == bigFile.Name)
			{
				m_DefaultZdataFile = new FifaBigFile(m_DefaultZdataFileName);
			}
			Load(m_FatName);
			return true;
		}

		public bool ExportFile(string fileName, string exportDir)
		{
			// fileName is hashed as the archived name, so it should not include a folder.
			FifaBigFile bigFile = GetArchivingBigFile(fileName);
			if (bigFile == null)
			{
				return false;
			}
			return bigFile.ExportFile(fileName, exportDir);
		}

		/// <summary>
		/// Returns null for an index outside 0 to m_NBigFiles-1. For example, 5 yields "&lt;index
		/// folder&gt;\\zdata_05.big".
		/// </summary>
		public string GetZdataFileName(int index)
		{
			if (index >= 0 && index < m_NBigFiles)
			{
				return Path.GetDirectoryName(m_FatName) + "\\" + "zdata_" + index.ToString("D2") + ".big";
			}
			return null;
		}

		/// <summary>
		/// Compares each entry with every entry in later archives, so each pair is reported once. A
		/// hash found in three archives A, B and C yields three lines: A–B, A–C and B–C. A summary
		/// line is appended last.
		/// </summary>
		public ArrayList FindDuplicatedFiles()
		{
			ArrayList dupFiles = new ArrayList();

			if (m_ProgressBar != null)
			{
				m_ProgressBar.Maximum = m_NBigFiles;
			}
			int counter = 0;
			for (int bigId = 0; bigId < m_NBigFiles; bigId++)
			{
				if (m_ProgressBar != null)
				{
					m_ProgressBar.Value = bigId;
				}
				for (int j = 0; j < m_JaggedFatEntries[bigId].Length; j++)
				{
					int hash = m_JaggedFatEntries[bigId][j].Hash;
					for (int bigId2 = bigId + 1; bigId2 < m_NBigFiles; bigId2++)
					{
						for (int j2 = 0; j2 < m_JaggedFatEntries[bigId2].Length; j2++)
						{
							if (hash == m_JaggedFatEntries[bigId2][j2].Hash)
							{
								counter++;

								// The archive is reopened for every match. Its file at position j
								// must match the entry's position in the slice.
								FifaBigFile bigFile1 = new FifaBigFile(GetZdataFileName(bigId));
								FifaFile file1 = bigFile1.Files[j];
								string outString = file1.Name + " is duplicated in " + bigFile1.Name + " and " + Path.GetFileName(GetZdataFileName(bigId2)) + "\r\n";
								dupFiles.Add(outString);
							}
						}
					}
				}
			}
			if (m_ProgressBar != null)
			{
				m_ProgressBar.Value = 0;
			}

			if (counter == 0)
			{
				dupFiles.Add("No duplicated files found.");
			}
			else
			{
				dupFiles.Add(counter.ToString() + " duplicated files found.");
			}

			return dupFiles;
		}

		/// <summary>
		/// Lists files whose names match the m228__*.o or t122__*.fsh patterns and whose parsed id
		/// is above zero but absent from the given list. Passing a null list skips that check. Only
		/// archives that exist on disk are scanned.
		/// </summary>
		public ArrayList FindHiddenFiles(PlayerList playerList, TeamList teamList)
		{
			ArrayList hiddenFiles = new ArrayList();
			int counter = 0;
			FifaBigFile[] bigFiles = new FifaBigFile[m_NBigFiles];

			if (m_ProgressBar != null)
			{
				m_ProgressBar.Maximum = m_NBigFiles;
			}
			for (int bigId = 0; bigId < m_NBigFiles; bigId++)
			{
				// This builds the same path as GetZdataFileName. All archives are opened once
				// here, before any name checks run.
				string bigFileName = Path.GetDirectoryName(m_FatName) + "\\" + "zdata_" + bigId.ToString("D2") + ".big";
				if (File.Exists(bigFileName))
				{
					FifaBigFile bigFile = new FifaBigFile(bigFileName);
					bigFiles[bigId] = bigFile;
				}

				if (m_ProgressBar != null)
				{
					m_ProgressBar.Value = bigId;
				}
			}

			for (int bigId1 = 0; bigId1 < m_NBigFiles; bigId1++)
			{
				if (bigFiles[bigId1] != null)
				{
					if (playerList != null)
					{
						string headO = "m228__*.o";
						foreach (string fileName in bigFiles[bigId1].GetArchivedFileNames(headO))
						{
							int id = Player.GetIdFromHeadModelFileName(fileName);
							if (id > 0)
							{
								if (playerList.SearchId(id) == null)
								{
									hiddenFiles.Add("Player's head # "+ id.ToString()+ "\r\n");
									counter++;
								}
							}
						}
					}

					if (teamList != null)
					{
						string logoPattern = "t122__*.fsh";
						foreach (string fileName in bigFiles[bigId1].GetArchivedFileNames(logoPattern))
						{
							int id = Team.GetIdFromLogoFileName(fileName);
							if (id > 0)
							{
								if (teamList.SearchId(id) == null)
								{
									hiddenFiles.Add("Team # " + id.ToString() + "\r\n");
									counter++;
								}
							}
						}
					}
				}
			}
			if (m_ProgressBar != null)
			{
				m_ProgressBar.Value = 0;
			}
			if (counter == 0)
			{
				hiddenFiles.Add("No hidden files found.");
			}
			else
			{
				hiddenFiles.Add(counter.ToString() + " hidden files found.");
			}

			return hiddenFiles;
		}

		private ToolStripProgressBar m_ProgressBar = null;
		private string m_FatName;
		private int m_HashInitializer;
		private int m_NBigFiles;
		private string[] m_BigFileNames;
		/// <summary>
		/// Filled only during Load, to find where each archive's run of entries starts.
		/// </summary>
		private int[] m_BigFirstIndex;
		private int[] m_BigFileCounter;
		private int m_FatEntrySize;
		private int m_NFiles;
		private int m_MinZdata = 44;

		private FifaBigFile m_DefaultZdataFile = null;
		private string m_DefaultZdataFileName = null;

		/// <summary>
		/// Indexed by archive slot; each inner array holds that archive's entries in file order.
		/// </summary>
		private FatEntry[][] m_JaggedFatEntries;
	}

	/// <summary>
	/// One index record. The two static flags choose the byte layout for every instance at once.
	/// </summary>
	class FatEntry
	{
		public static bool IsFifa08
		{
			get { return s_IsFifa08; }
			set { s_IsFifa08 = value; }
		}

		public static bool IsFifa07
		{
			get { return s_IsFifa07; }
			set { s_IsFifa07 = value; }
		}

		public int Hash
		{
			get { return m_Hash; }
			set { m_Hash = value; }
		}

		public int Bucket
		{
			get { return m_Bucket; }
			set { m_Bucket = value; }
		}
		
		public int Order
		{
			get { return m_Order; }
			set { m_Order = value; }
		}

		public int UncompressedSize
		{
			get { return m_UncompressedSize; }
			set { m_UncompressedSize = value; }
		}

		public int BigFileId
		{
			get { return m_BigFileId; }
			set { m_BigFileId = value; }
		}

		public bool IsCompressed
		{
			get { return m_IsCompressed; }
			set { m_IsCompressed = value; }
		}
		
		/// <summary>
		/// 12-byte layout: hash, 16-bit order, one skipped byte, then a byte whose high bit marks
		/// compression and whose low 7 bits give the archive. For example, 0x85 means archive 5,
		/// compressed. 20-byte layout: four int32 values, an id byte, a flag byte (1 means
		/// compressed) and two padding bytes.
		/// </summary>
		public void Load(BinaryReader r)
		{
			if (s_IsFifa08)
			{
				m_Hash = r.ReadInt32();
				m_Order = r.ReadInt16();
				r.ReadByte();
				m_BigFileId = r.ReadByte();
				m_IsCompressed = ((m_BigFileId & 0x80) != 0);
				m_BigFileId &= 0x7F;
				m_UncompressedSize = r.ReadInt32();
			}
			else if (s_IsFifa07)
			{
				m_Hash = r.ReadInt32();
				m_Bucket = r.ReadInt32();
				m_Order = r.ReadInt32();
				m_UncompressedSize = r.ReadInt32();
				m_BigFileId = r.ReadByte();
				m_IsCompressed = (r.ReadByte() == 1);
				r.ReadBytes(2);
			}
		}

		/// <summary>
		/// Writes the layout Load reads, checking IsFifa07 first. The 12-byte layout drops Bucket
		/// and writes Order as 16 bits. Archive 5 compressed becomes 5 + 0x80 = 0x85.
		/// </summary>
		public void Save(BinaryWriter w)
		{
			if (s_IsFifa07)
			{
				w.Write(m_Hash);
				w.Write(m_Bucket);
				w.Write(m_Order);
				w.Write(m_UncompressedSize);
				w.Write((byte)m_BigFileId);
				w.Write((byte)(m_IsCompressed ? 1 : 0));
				w.Write((byte)0);
				w.Write((byte)0);
			}
			else if (s_IsFifa08)
			{
				w.Write(m_Hash);
				w.Write((short)m_Order);
				w.Write((byte)0);
				byte bigFileId = (byte)(m_BigFileId + (0x80 * (m_IsCompressed ? 1 : 0)));
				w.Write(bigFileId);
				w.Write(m_UncompressedSize);
			}
		}

		/// <summary>
		/// Stores the raw hash, without the replacements that FatFile.UpdateBig applies.
		/// </summary>
		public void ComputeHash(string fileName)
		{
			m_Hash = FifaUtil.ComputeHash(fileName);
		}

		public void ComputeBucket(int hash, string extension)
		{
			m_Bucket = FifaUtil.ComputeBucket(hash, extension);
		}

		private static bool s_IsFifa08;
		private static bool s_IsFifa07;
		private int m_Hash;
		private int m_Bucket;
		private int m_Order;
		private int m_UncompressedSize;
		private int m_BigFileId;
		private bool m_IsCompressed;
	}
}
