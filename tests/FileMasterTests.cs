/*
 * Drives the file-browser form end to end on a sample game folder: each test walks its directory
 * tree, picks list items and calls private menu handlers through Ui, then checks the outcome by
 * reading the archives, index files, folders or registry back from disk. The constructor copies
 * four definition files into the launch folder, creates a loose folder holding a.txt and clears
 * the options key, and only then builds the form, so every form starts with first-run options.
 * Dispose clears the key again. The helpers need the form to exist, and Open refreshes after each
 * selection before it searches the next level.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FifaLibrary08;
using FileMaster08;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 004: each job from the form that Main runs, through its menu handlers, on the sample game
	/// folder plus a loose folder.
	/// </summary>
	public class FileMasterTests : IDisposable
	{
		/// <summary>
		/// Options key under LocalMachine; it is deleted before each form is built and again on
		/// Dispose, so no test sees options another test saved.
		/// </summary>
		private const string OptionsKey = @"SOFTWARE\Fifa Master\File Master 08";
		/// <summary>
		/// Tests rely on its sample contents: zdata_35.big holding setplays.big with three SCHEME
		/// files, plus fifa.fat and zdata_35.bh under Data.
		/// </summary>
		private readonly GameFolder m_Game = new GameFolder();
		private readonly FileMasterForm m_Form;
		/// <summary>
		/// Plain folder data/loose holding a.txt, used by the folder, options and regenerate tests.
		/// </summary>
		private readonly string m_Loose;

		public FileMasterTests()
		{
			// LocalPath turns the assembly's file URI into a folder path; the definition files and
			// the help page are read from this program folder.
			string program = Path.GetDirectoryName(new Uri(typeof(FileMasterForm).Assembly.CodeBase).LocalPath);
			// File.Copy without overwrite throws if a file is already there, so each instance
			// needs a fresh launch folder.
			foreach (string f in new[] { "FileTypes.xsd", "FileTypes.xml", "Editors.xsd", "Editors.xml" })
				File.Copy(Path.Combine(program, f), Path.Combine(m_Game.LaunchDir, f));
			m_Loose = Path.Combine(m_Game.Data, "loose");
			Directory.CreateDirectory(m_Loose);
			File.WriteAllText(Path.Combine(m_Loose, "a.txt"), "a");
			// With false, a missing key raises no error; the options test expects AutoCompress to
			// be 1 because the form then creates the options itself.
			Registry.LocalMachine.DeleteSubKeyTree(OptionsKey, false);
			m_Form = NewForm();
		}

		public void Dispose()
		{
			m_Form.Dispose();
			Registry.LocalMachine.DeleteSubKeyTree(OptionsKey, false);
		}

		private FileMasterForm NewForm()
		{
			// The options test also uses NewForm to build a second form, so both start in the
			// launch folder; Show creates the window handles the handlers work on.
			Environment.CurrentDirectory = m_Game.LaunchDir;
			FileMasterForm form = new FileMasterForm();
			form.Show();
			return form;
		}

		private T Get<T>(string field)
		{
			return Ui.Get<T>(m_Form, field);
		}

		/// <summary>
		/// Selects the tree node reached through the named children of the root, as a click does.
		/// </summary>
		private void Open(params string[] names)
		{
			// Names are matched level by level from the first root node, e.g. Open("data",
			// "loose") selects root, then data, then loose.
			TreeView tree = Get<TreeView>("treeDir");
			TreeNode node = tree.Nodes[0];
			tree.SelectedNode = node;
			Ui.Call(m_Form, "RefreshTree");
			foreach (string name in names)
			{
				// First throws when no child has that text, so a missing entry fails the test at
				// this point.
				node = node.Nodes.Cast<TreeNode>().First(n => n.Text == name);
				tree.SelectedNode = node;
				Ui.Call(m_Form, "RefreshTree");
			}
		}

		private void OpenSetplays()
		{
			// setplays.big lies inside zdata_35.big, so this opens an archive within an archive.
			Open("data", "zdata_35.big", "setplays.big");
		}

		private ListViewItem Select(string list, params string[] names)
		{
			ListView view = Get<ListView>(list);
			// Items whose Text is in names become selected and all others are deselected; if
			// nothing matches, SelectedItems[0] throws.
			view.SelectedItems.Clear();
			foreach (ListViewItem item in view.Items)
				item.Selected = names.Contains(item.Text);
			return view.SelectedItems[0];
		}

		private FifaBigFile Setplays()
		{
			// Reads zdata_35.big afresh from disk rather than through the form, so assertions see
			// only what the handlers saved.
			FifaBigFile zdata = new FifaBigFile(Path.Combine(m_Game.Data, "zdata_35.big"));
			return new FifaBigFile(zdata.Files[zdata.GetArchivedFileIndex("setplays.big")]);
		}

		[Fact]
		public void BrowseListsArchivesAndArchivesInArchives()
		{
			Open("data", "zdata_35.big");
			ListView list = Get<ListView>("listBig");
			Assert.True(list.Visible);
			ListViewItem item = list.Items[0];
			FifaFile entry = new FifaBigFile(Path.Combine(m_Game.Data, "zdata_35.big")).Files[0];
			// Expected column order: name, the kind Archive, start position, compressed size, the
			// flag no, uncompressed size.
			Assert.Equal(new[] { "setplays.big", "Archive", entry.StartPosition.ToString(), entry.CompressedSize.ToString(), "no", entry.UncompressedSize.ToString() },
				item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
			OpenSetplays();
			// Sorted first, because the list's own order is not what is tested.
			Assert.Equal(new[] { "SCHEME0.FKS", "SCHEME1.FKS", "SCHEME2.FKS" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n));
		}

		[Fact]
		public void ExportAsksBeforeOverwritingAndGoesOnAfterANo()
		{
			string folder = Path.Combine(m_Game.LaunchDir, "export");
			Directory.CreateDirectory(folder);
			// A file with the text mine is already in place for SCHEME0.FKS; the first export
			// answers OK and then No to the overwrite question, so mine survives while SCHEME1.FKS
			// is still written.
			File.WriteAllText(Path.Combine(folder, "SCHEME0.FKS"), "mine");
			m_Form.ExportFolder = folder;
			OpenSetplays();
			Select("listBig", "SCHEME0.FKS", "SCHEME1.FKS");
			string[] asked = Ui.Answering(() => Ui.Click(m_Form, "menuExportArc_Click"), DialogResult.OK, DialogResult.No);
			Assert.Equal("Overwrite", asked[1]);
			Assert.Equal("mine", File.ReadAllText(Path.Combine(folder, "SCHEME0.FKS")));
			Assert.Equal(GameFolder.Fks(1, 110, -70), File.ReadAllBytes(Path.Combine(folder, "SCHEME1.FKS")));

			// The second run answers OK twice, so SCHEME0.FKS is overwritten with its archived
			// bytes Fks(0, 100, -50).
			Ui.Answering(() => Ui.Click(m_Form, "menuExportArc_Click"), DialogResult.OK, DialogResult.OK);
			Assert.Equal(GameFolder.Fks(0, 100, -50), File.ReadAllBytes(Path.Combine(folder, "SCHEME0.FKS")));
		}

		[Fact]
		public void ImportReplacesAndAddsEntriesAndUpdatesTheIndexes()
		{
			string folder = Path.Combine(m_Game.LaunchDir, "import");
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			// One file replaces an existing entry; two new ones sit in sub to show how stored
			// names depend on the path option.
			File.WriteAllBytes(Path.Combine(folder, "SCHEME1.FKS"), GameFolder.Fks(7, 1, 1));
			File.WriteAllBytes(Path.Combine(folder, "sub", "NEW.FKS"), GameFolder.Fks(8, 2, 2));
			File.WriteAllBytes(Path.Combine(folder, "sub", "FLAT.FKS"), GameFolder.Fks(9, 3, 3));
			m_Form.ImportFolder = folder;
			OpenSetplays();

			// SCHEME1.FKS already exists in the archive; a second form is shown and closed with
			// Yes, and afterwards the entry holds the new bytes Fks(7, 1, 1).
			Ui.Handling(() => Ui.Click(m_Form, "menuImportArc_Click"), Ui.Choose(Path.Combine(folder, "SCHEME1.FKS")), f => f.DialogResult = DialogResult.Yes);
			// With the first-run options, this file is stored as sub/NEW.FKS and compressed.
			Ui.Handling(() => Ui.Click(m_Form, "menuImportArc_Click"), Ui.Choose(Path.Combine(folder, "sub", "NEW.FKS")));
			// With both options off, FLAT.FKS is stored under its bare name and left uncompressed.
			m_Form.SavePathOption = false;
			m_Form.AutoCompressOption = false;
			Ui.Handling(() => Ui.Click(m_Form, "menuImportArc_Click"), Ui.Choose(Path.Combine(folder, "sub", "FLAT.FKS")));
			Ui.Handling(() => Ui.Click(m_Form, "menuImportArc_Click"), Ui.Choose(GameFolder.FshFile(folder, "tex.fsh", 1)));

			FifaBigFile setplays = Setplays();
			Assert.Equal(GameFolder.Fks(7, 1, 1), setplays.GetArchivedFile("SCHEME1.FKS").GetData());
			Assert.True(setplays.GetArchivedFile("sub/NEW.FKS").IsCompressed);
			Assert.Equal(GameFolder.Fks(8, 2, 2), setplays.GetArchivedFile("sub/NEW.FKS").GetData());
			Assert.False(setplays.GetArchivedFile("FLAT.FKS").IsCompressed);
			byte[] hashed = setplays.GetArchivedFile("tex.fsh").GetData();
			// The stored fsh must carry its own name: a 32-bit length at byte 12 and that many
			// ASCII bytes from byte 16 must read tex.fsh.
			Assert.Equal("tex.fsh", System.Text.Encoding.ASCII.GetString(hashed, 16, BitConverter.ToInt32(hashed, 12)));
			FifaBigFile zdata = new FifaBigFile(Path.Combine(m_Game.Data, "zdata_35.big"));
			FatFile fat = new FatFile(Path.Combine(m_Game.Data, "fifa.fat"));
			// Importing changes setplays.big, so its fat entry must have the new uncompressed
			// size.
			Assert.Equal(zdata.Files[0].UncompressedSize, fat.GetArchivedFile("setplays.big").UncompressedSize);
			byte[] bh = File.ReadAllBytes(Path.Combine(m_Game.Data, "zdata_35.bh"));
			// The bh file keeps the compressed size at byte 16 in the opposite byte order, so it
			// is swapped before comparing with the entry in zdata_35.big.
			Assert.Equal(zdata.Files[0].CompressedSize, FifaUtil.SwapEndian(BitConverter.ToInt32(bh, 16)));
		}

		[Fact]
		public void RenameDeleteAndCompressEntries()
		{
			OpenSetplays();
			ListView list = Get<ListView>("listBig");
			ListViewItem item = Select("listBig", "SCHEME0.FKS");
			// The rename handler is called directly with the item's index and the new label, as
			// the list raises it after an edit.
			Ui.Call(m_Form, "listBig_AfterLabelEdit", list, new LabelEditEventArgs(item.Index, "RENAMED.FKS"));
			Select("listBig", "SCHEME2.FKS");
			Ui.Click(m_Form, "menuDelete_Click");
			Select("listBig", "RENAMED.FKS");
			Ui.Click(m_Form, "menuCompress_Click");

			FifaBigFile setplays = Setplays();
			// After SCHEME2 is deleted and SCHEME0 renamed, two entries remain; compressing must
			// not change RENAMED.FKS's data.
			Assert.Equal(new[] { "RENAMED.FKS", "SCHEME1.FKS" }, setplays.Files.Select(f => f.Name).OrderBy(n => n));
			Assert.True(setplays.GetArchivedFile("RENAMED.FKS").IsCompressed);
			Assert.Equal(GameFolder.Fks(0, 100, -50), setplays.GetArchivedFile("RENAMED.FKS").GetData());
			Assert.Equal(2, list.Items.Count);
		}

		[Fact]
		public void RegenerateRebuildsTheFatAndBhFromTheArchives()
		{
			FifaBigFile zdata = new FifaBigFile(Path.Combine(m_Game.Data, "zdata_35.big"));
			// b.txt is added through the library alone and the bh file is deleted, so only
			// Regenerate can put b.txt into fifa.fat and recreate the bh file.
			File.WriteAllText(Path.Combine(m_Loose, "b.txt"), "b");
			zdata.ImportNewFile(Path.Combine(m_Loose, "b.txt"), false);
			zdata.Save();
			File.Delete(Path.Combine(m_Game.Data, "zdata_35.bh"));
			Ui.Click(m_Form, "menuRegenerate_Click");
			Assert.True(new FatFile(Path.Combine(m_Game.Data, "fifa.fat")).IsArchivedFilePresent("b.txt"));
			Assert.True(File.Exists(Path.Combine(m_Game.Data, "zdata_35.bh")));
		}

		[Fact]
		public void ANewArchiveOpensWithNoEntries()
		{
			Open("data");
			Ui.Click(m_Form, "menuNew_Click");
			// A new archive is written as one zero byte and must open with an empty list.
			Assert.Equal(new byte[] { 0 }, File.ReadAllBytes(Path.Combine(m_Game.Data, "NewArchive.big")));
			Open("data", "NewArchive.big");
			Assert.Empty(Get<ListView>("listBig").Items);
		}

		[Fact]
		public void SearchFindsByWildcardAndGoesToTheResult()
		{
			OpenSetplays();
			FifaFile[] found = null;
			Ui.Handling(() => Ui.Click(m_Form, "menuSearch_Click"), dialog =>
			{
				FormSearch search = (FormSearch)dialog;
				// Search is called directly, and its result shows that *1.fks finds exactly
				// SCHEME1.FKS despite the case difference; Go to must then select it in the main
				// list.
				found = search.Search("*1.fks");
				Ui.Find<ListView>(search, l => true).Items[0].Selected = true;
				Ui.Find<Button>(search, b => b.Text == "Go to").PerformClick();
			});
			Assert.Equal("SCHEME1.FKS", found.Single().Name);
			Assert.Equal("SCHEME1.FKS", Get<ListView>("listBig").SelectedItems[0].Text);
		}

		[Fact]
		public void OptionsAreCreatedAtTheFirstStartSavedAndReadBackWithTheEditors()
		{
			RegistryKey key = Registry.LocalMachine.OpenSubKey(OptionsKey);
			// At first start the form has written AutoCompress as 1.
			Assert.Equal(1, key.GetValue("AutoCompress"));
			string editor = Path.Combine(m_Game.LaunchDir, "editor.sh");
			string edited = Path.Combine(m_Game.LaunchDir, "edited.txt");
			// The script writes $PWD/$1, which equals the full path of a.txt only if the editor
			// runs in the file's folder with the bare file name as its argument.
			File.WriteAllText(editor, "#!/bin/sh\necho \"$PWD/$1\" > \"" + edited + "\"\n");
			// The script must be executable before EditFile can start it; WaitForExit makes sure
			// chmod has finished.
			Process.Start("chmod", "+x \"" + editor + "\"").WaitForExit();

			string afterDel = null;
			Ui.Handling(() => Ui.Click(m_Form, "menuOptions_Click"), dialog =>
			{
				Ui.Get<CheckBox>(dialog, "checkAutoCompress").Checked = false;
				Ui.Get<TextBox>(dialog, "textImportFolder").Text = m_Loose;
				// Del removes .xml; .ini, which takes its place, is shown with its editor.
				Ui.Get<ComboBox>(dialog, "comboExtension").SelectedItem = ".xml";
				Ui.Get<Button>(dialog, "buttonDelExt").PerformClick();
				// Records the extension now selected and its program, right after the delete.
				afterDel = Ui.Get<ComboBox>(dialog, "comboExtension").SelectedItem + " " + Ui.Get<TextBox>(dialog, "textProgram").Text;
				Ui.Get<ComboBox>(dialog, "comboExtension").Text = ".txt";
				Ui.Get<Button>(dialog, "buttonAddExt").PerformClick();
				Ui.Get<TextBox>(dialog, "textProgram").Text = editor;
				Ui.Get<Button>(dialog, "buttonOK").PerformClick();
			});
			FileMasterForm next = NewForm();
			Assert.False(next.AutoCompressOption);
			Assert.Equal(m_Loose, next.ImportFolder);
			next.EditFile(Path.Combine(m_Loose, "a.txt"));
			// The editor runs as a separate process, so the test polls for up to 100 × 50 ms = 5
			// s.
			for (int i = 0; i < 100 && !File.Exists(edited); i++)
				System.Threading.Thread.Sleep(50);
			Assert.Equal(Path.Combine(m_Loose, "a.txt"), File.ReadAllText(edited).Trim());
			Assert.Equal(".ini C:\\WINDOWS\\notepad.exe", afterDel);
			string[] reopened = null;
			Ui.Handling(() => Ui.Click(next, "menuOptions_Click"), dialog =>
			{
				reopened = Ui.Get<ComboBox>(dialog, "comboExtension").Items.Cast<string>().ToArray();
				dialog.DialogResult = DialogResult.Cancel;
			});
			// A new form's dialog lists .ini and .txt, so the delete and the add were saved and
			// read back.
			Assert.Equal(new[] { ".ini", ".txt" }, reopened);
			next.Dispose();
		}

		[Fact]
		public void FolderOperationsCopyCutPasteDeleteAndRename()
		{
			Open("data", "loose");
			Select("listDir", "a.txt");
			// Pasting into the same folder creates Copy of a.txt instead of overwriting a.txt.
			Ui.Click(m_Form, "menuCopy_Click");
			Ui.Click(m_Form, "menuPaste_Click");
			Assert.Equal("a", File.ReadAllText(Path.Combine(m_Loose, "Copy of a.txt")));

			Select("listDir", "Copy of a.txt");
			Ui.Click(m_Form, "menuCut_Click");
			Open("data");
			Ui.Click(m_Form, "menuPaste_Click");
			Assert.False(File.Exists(Path.Combine(m_Loose, "Copy of a.txt")));
			Assert.True(File.Exists(Path.Combine(m_Game.Data, "Copy of a.txt")));
			// The cut files have moved, so a second paste has nothing left to paste.
			Assert.Single(Ui.Answering(() => Ui.Click(m_Form, "menuPaste_Click"), DialogResult.OK));

			Select("listDir", "Copy of a.txt");
			Ui.Click(m_Form, "menuDeleteInFolder_Click");
			Assert.False(File.Exists(Path.Combine(m_Game.Data, "Copy of a.txt")));

			Open("data", "loose");
			ListViewItem item = Select("listDir", "a.txt");
			// Renaming in the folder list must rename the file on disk.
			Ui.Call(m_Form, "listDir_AfterLabelEdit", Get<ListView>("listDir"), new LabelEditEventArgs(item.Index, "b.txt"));
			Assert.True(File.Exists(Path.Combine(m_Loose, "b.txt")));
		}

		[Fact]
		public void HelpAndAbout()
		{
			Assert.Equal(new[] { "About" }, Ui.Answering(() => Ui.Click(m_Form, "menuAbout_Click"), DialogResult.OK));
			// After About is shown, the form keeps the dialog in m_AboutForm, whose release label
			// is checked.
			Assert.Equal("Release 3.01", Get<FifaControls08.AboutForm>("m_AboutForm").labelRelease.Text);
			// ShowHelp returns the page the handler opens: the help file in the launch folder,
			// while its content is checked in the program folder.
			string page = Ui.ShowHelp(() => Ui.Click(m_Form, "menuHelpFile_Click"));
			Assert.Equal(Path.Combine(m_Game.LaunchDir, "FileMaster08.htm"), page);
			string program = Path.GetDirectoryName(new Uri(typeof(FileMasterForm).Assembly.CodeBase).LocalPath);
			Assert.Contains("Regenerate", File.ReadAllText(Path.Combine(program, "FileMaster08.htm")));
		}
	}
}
