/*
 * Drives the sound editor's form through its jobs on a fresh sample game folder per test. The
 * constructor builds that folder and its audio, copies sx and sx.exe into the launch folder, shows
 * the form and points the form's export field at a folder beside the game root. Each test reaches
 * handlers and controls by name through the Ui helpers, answering each window they open with a
 * given DialogResult or file, then checks the form's lists and the bytes on disk in audio.big,
 * dat_eng.big and the export folder. Click, Quiet and Choose differ only in how the opened windows
 * are answered.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FifaControls08;
using FifaLibrary08;
using SoundMaster;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 007: each job from the form that Main runs, through its menu, list and combo handlers, on
	/// the sample game folder with its audio (GameFolder.Audio.cs). The sx stand-in is copied into
	/// the launch folder, where the program starts it; exports go to a folder of the sample.
	/// </summary>
	public class SoundMasterTests : IDisposable
	{
		/// <summary>
		/// A field initializer runs before the constructor body, so the folder exists, Install Dir
		/// points at it and the current directory is its launch folder before WriteAudio. xUnit
		/// makes a new instance for each test, so no test sees another test's files.
		/// </summary>
		private readonly GameFolder m_Game = new GameFolder();
		private readonly string m_Export;
		private readonly SoundMasterForm m_Form;

		public SoundMasterTests()
		{
			m_Game.WriteAudio();
			// CodeBase is a file URI of the form's assembly; LocalPath turns it into a path, and
			// its directory is where sx and sx.exe are read from. File.Copy would throw if they
			// were already in LaunchDir, but each GameFolder has a new one.
			string program = Path.GetDirectoryName(new Uri(typeof(SoundMasterForm).Assembly.CodeBase).LocalPath);
			foreach (string file in new[] { "sx", "sx.exe" })
				File.Copy(Path.Combine(program, file), Path.Combine(m_Game.LaunchDir, file));
			// This resolves to the per-test temporary folder's export folder, a sibling of "FIFA
			// 08", so exports never land inside the game's data.
			m_Export = Path.Combine(m_Game.Root, "..", "export");
			Directory.CreateDirectory(m_Export);
			m_Form = new SoundMasterForm();
			m_Form.Show();
			// The export handlers are later run with Quiet, so no window may open, and they write
			// their files to this folder.
			Ui.Set(m_Form, "m_ExportFolder", m_Export);
		}

		public void Dispose()
		{
			// Only the form is disposed; the sample folders stay until GameFolder's static
			// constructor, on a later run, deletes those an hour old or more.
			m_Form.Dispose();
		}

		private T Get<T>(string field)
		{
			return Ui.Get<T>(m_Form, field);
		}

		/// <summary>Runs a handler of the form, answering the windows it opens; returns their titles.</summary>
		private string[] Click(string handler, params DialogResult[] answers)
		{
			return Ui.Answering(() => Ui.Click(m_Form, handler), answers);
		}

		/// <summary>Runs a handler that must open no window.</summary>
		private void Quiet(string handler)
		{
			Assert.Empty(Click(handler));
		}

		/// <summary>Runs a handler whose file dialog is answered with the file, then the other windows.</summary>
		private string[] Choose(string handler, string file, params DialogResult[] answers)
		{
			// Each DialogResult becomes an action that sets that window's DialogResult, applied in
			// the order the windows open after the file dialog. The file dialog's own title comes
			// first in the result, which is why the tests use Skip(1) or [1] to reach the next
			// window.
			return Ui.Handling(() => Ui.Click(m_Form, handler), new[] { Ui.Choose(file) }.Concat(answers.Select(a => (Action<Form>)(f => f.DialogResult = a))).ToArray());
		}

		private string Export(string name, byte[] data)
		{
			string path = Path.Combine(m_Export, name);
			File.WriteAllBytes(path, data);
			return path;
		}

		private byte[] Audio(string name)
		{
			return File.ReadAllBytes(Path.Combine(m_Game.Audio, name));
		}

		private ListBox Sounds
		{
			get { return Get<ListBox>("listSound"); }
		}

		private ListView Chants
		{
			get { return Get<ListView>("listChants"); }
		}

		private ListBox Speech
		{
			get { return Get<ListBox>("listSpeech"); }
		}

		/// <summary>
		/// Reads chants.bin back out of audio.big on disk, not from the form, so the asserts see
		/// only what Save wrote.
		/// </summary>
		private static ChantHeaders SavedChants(string audioFolder)
		{
			return new ChantHeaders(new FifaBigFile(Path.Combine(audioFolder, "audio.big")).GetArchivedFile("chants.bin"));
		}

		/// <summary>The commentary archives as saved: hdr_eng.big (inside audio.big) and dat_eng.big.</summary>
		private static FifaBigFile[] SavedSpeech(string audioFolder)
		{
			FifaBigFile audio = new FifaBigFile(Path.Combine(audioFolder, "audio.big"));
			return new[] { new FifaBigFile(audio.GetArchivedFile("hdr_eng.big")), new FifaBigFile(Path.Combine(audioFolder, "dat_eng.big")) };
		}

		/// <summary>
		/// Handles a patch window once its handler has returned (the file dialog it opens is then
		/// answered in turn): runs the steps, then the closing button, else closes it.
		/// </summary>
		private static Action<Form> Later(Action<Form> steps, string closing = null)
		{
			return f => f.BeginInvoke(new Action(() =>
			{
				steps(f);
				if (closing != null)
					Ui.Click(f, closing);
				else
					f.Close();
			}));
		}

		private static string Row(ChantHeader h)
		{
			// One string compares a whole header; after the edits below, ChantB's header reads
			// "Anthem1 Player 7 Player_Celebration".
			return h.Name + " " + h.ChantType + " " + h.Id + " " + h.Event;
		}

		/// <summary>Selects the sound as a click does, alone.</summary>
		private void Pick(object item)
		{
			// An int selects by position, which the song list needs; anything else selects by the
			// item itself.
			Sounds.ClearSelected();
			if (item is int)
				Sounds.SelectedIndex = (int)item;
			else
				Sounds.SelectedItem = item;
		}

		private void SelectChant(string name)
		{
			Chants.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
		}

		private CommentaryHeader SelectSpeech(string name)
		{
			// Matches by Name alone, since ToString adds the target's name for players, teams and
			// stadiums. First throws if the name is absent.
			CommentaryHeader h = Speech.Items.Cast<CommentaryHeader>().First(c => c.Name == name);
			Speech.SelectedItem = h;
			return h;
		}

		[Fact]
		public void ChantsAreListedSortedByIdAndEditedReferencesAreReadBackAfterSaving()
		{
			// The sound list is sorted by name while the reference list keeps file order. Clicking
			// column 2 orders the Ids numerically as 0, 2, 100; a text sort would give 0, 100, 2.
			Quiet("menuChants_Click");
			Assert.Equal(new[] { "Anthem1", "ChantA", "ChantB" }, Sounds.Items.Cast<string>());
			Assert.Equal(new[] { "ChantA", "ChantB", "Anthem1" }, Chants.Items.Cast<ListViewItem>().Select(i => i.Text));
			Ui.Call(m_Form, "listChants_ColumnClick", null, new ColumnClickEventArgs(2));
			Assert.Equal(new[] { "0", "2", "100" }, Chants.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));

			SelectChant("Anthem1");
			Assert.Equal("England", Get<ComboBox>("comboIdentifier").SelectedItem);
			Assert.Equal("Background", Get<ComboBox>("comboEvent").SelectedItem);
			SelectChant("ChantB");
			Assert.Equal(2, ((Team)Get<ComboBox>("comboIdentifier").SelectedItem).Id);
			// These combos edit m_ChantHeader, the header behind the selected row (ChantB); no
			// save is needed to see the change in Row.
			Get<ComboBox>("comboChantNames").SelectedItem = "Anthem1";
			Get<ComboBox>("comboEvent").SelectedItem = "Anthem";
			Get<ComboBox>("comboChantType").SelectedIndex = 2;
			Get<ComboBox>("comboIdentifier").SelectedItem = FifaEnvironment.Players.SearchId(7);
			Assert.Equal("Anthem1 Player 7 Player_Celebration", Row(Get<ChantHeader>("m_ChantHeader")));
			SelectChant("ChantA");
			Get<ComboBox>("comboEvent").SelectedItem = "Anthem";

			// The saved order is ChantA, the edited ChantB, then Anthem1, which is file order; the
			// Id sort applied to the view does not change it.
			Quiet("menuSave_Click");
			Assert.Equal(new[] { "ChantA Team 100 Anthem", "Anthem1 Player 7 Player_Celebration", "Anthem1 Region 0 Background" },
				SavedChants(m_Game.Audio).Cast<ChantHeader>().Select(Row));
			// After the one question on reopening is answered No, Chants[1] holds the ChantB edit
			// as it was saved.
			Assert.Single(Click("menuChants_Click", DialogResult.No));
			Assert.Equal("Anthem1 Player 7 Player_Celebration", Row((ChantHeader)m_Form.Chants[1]));

			// A league chant of a league that the game lacks is shown with no identifier.
			ChantHeader chantA = (ChantHeader)m_Form.Chants[0];
			// Editing the object bypasses the combos. Clearing the selection and selecting again
			// makes the form refill them from the header, and league 99 has no entry to show.
			chantA.ChantType = EChantType.League;
			chantA.Id = 99;
			Chants.SelectedItems.Clear();
			SelectChant("ChantA");
			Assert.Equal("", Get<ComboBox>("comboIdentifier").Text);
		}

		[Fact]
		public void ReferencesAreCreatedClonedAndRemovedAndAMissingSoundIsAskedAboutOnSaving()
		{
			Quiet("menuChants_Click");
			SelectChant("ChantB");
			// The clone is appended at index 3, equal field by field to the source but a separate
			// object.
			Quiet("menuCloneReference_Click");
			Assert.Equal(4, Chants.Items.Count);
			Assert.Equal(Row((ChantHeader)m_Form.Chants[1]), Row((ChantHeader)m_Form.Chants[3]));
			Assert.NotSame(m_Form.Chants[1], m_Form.Chants[3]);

			SelectChant("ChantA");
			// The first answer, No, keeps ChantA; the second, Yes, removes it, leaving ChantB,
			// Anthem1 and the clone.
			Assert.Single(Click("menuRemoveReference_Click", DialogResult.No));
			Assert.Single(Click("menuRemoveReference_Click", DialogResult.Yes));
			Assert.Equal(new[] { "ChantB", "Anthem1", "ChantB" }, m_Form.Chants.Cast<ChantHeader>().Select(h => h.Name));

			Quiet("menuNewReference_Click");
			// A new reference is appended with an empty name, which is what makes Save warn below.
			Assert.Equal("", ((ChantHeader)m_Form.Chants[3]).Name);
			byte[] saved = Audio("audio.big");
			// No to the warning leaves audio.big byte for byte unchanged; Yes saves all four
			// references, the nameless one included.
			Assert.Equal(new[] { "Warning" }, Click("menuSave_Click", DialogResult.No));
			Assert.Equal(saved, Audio("audio.big"));
			Click("menuSave_Click", DialogResult.Yes);
			Assert.Equal(4, SavedChants(m_Game.Audio).Count);
		}

		[Fact]
		public void ChantSoundsAreImportedFromWavOrAsfExportedAndRemoved()
		{
			Quiet("menuChants_Click");
			// Importing a wave made by Snd(…, true) stores, under the same name with .asf, exactly
			// the bytes Snd gives without the flag. Skip(1) drops the file dialog's title, so no
			// further window may have opened.
			Assert.Empty(Choose("menuImportChantsWav_Click", Export("NewChant.wav", GameFolder.Snd(GameFolder.Pcm(7), true))).Skip(1));
			Assert.Equal(GameFolder.Snd(GameFolder.Pcm(7)), Audio("NewChant.asf"));
			Assert.Equal(new[] { "Anthem1", "ChantA", "ChantB", "NewChant" }, Sounds.Items.Cast<string>());
			// A name with a space opens one more window, answered OK, and no .asf is written.
			Assert.Equal(2, Choose("menuImportChantsWav_Click", Export("Two Words.wav", GameFolder.Snd(GameFolder.Pcm(8), true)), DialogResult.OK).Length);
			Assert.False(File.Exists(Path.Combine(m_Game.Audio, "Two Words.asf")));
			string wav = Export("ChantA.wav", GameFolder.Snd(GameFolder.Pcm(9), true));
			// An existing name asks "Overwrite": No keeps ChantA's old sound (Pcm 1), and Yes
			// replaces it with Pcm 9.
			Assert.Equal("Overwrite", Choose("menuImportChantsWav_Click", wav, DialogResult.No)[1]);
			Assert.Equal(GameFolder.Snd(GameFolder.Pcm(1)), Audio("ChantA.asf"));
			Choose("menuImportChantsWav_Click", wav, DialogResult.Yes);
			Assert.Equal(GameFolder.Snd(GameFolder.Pcm(9)), Audio("ChantA.asf"));
			// An .asf import copies the bytes unchanged; the file dialog is the only window.
			Assert.Single(Choose("menuImportChantsAsf_Click", Export("Other.asf", GameFolder.Snd(GameFolder.Pcm(4)))));
			Assert.Equal(GameFolder.Snd(GameFolder.Pcm(4)), Audio("Other.asf"));

			Pick("ChantB");
			Quiet("menuExportChantsAsf_Click");
			// The .asf export is a byte copy of the game file. The .wav export gives Snd(Pcm(2),
			// true), the same form a wave import accepts.
			Assert.Equal(Audio("ChantB.asf"), File.ReadAllBytes(Path.Combine(m_Export, "ChantB.asf")));
			Quiet("menuExportChantsWav_Click");
			Assert.Equal(GameFolder.Snd(GameFolder.Pcm(2), true), File.ReadAllBytes(Path.Combine(m_Export, "ChantB.wav")));

			Sounds.ClearSelected();
			// With nothing selected, Remove shows one message answered OK. With Other picked, Yes
			// deletes Other.asf and drops it from the list.
			Assert.Single(Click("menuChantsRemove_Click", DialogResult.OK));
			Pick("Other");
			Assert.Single(Click("menuChantsRemove_Click", DialogResult.Yes));
			Assert.False(File.Exists(Path.Combine(m_Game.Audio, "Other.asf")));
			Assert.DoesNotContain("Other", Sounds.Items.Cast<string>());
		}

		/// <summary>Runs an Edit handler and waits until the outside editor has exited and the form is back.</summary>
		private void Edit(string handler)
		{
			Quiet(handler);
			// Waits while the form is disabled, pumping messages up to 200 times at 50 ms, about
			// ten seconds. The status bar must then end with " Imported".
			for (int i = 0; i < 200 && !m_Form.Enabled; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			Assert.EndsWith(" Imported", Get<StatusBar>("statusBar").Text);
		}

		[Fact]
		public void AChantAndASongEditedInTheOutsideEditorGoBackIntoTheGame()
		{
			// The outside editor: a script named audacity on the PATH that puts another wave in
			// place of the one it is handed.
			string bin = Path.Combine(m_Export, "..", "bin");
			// The script sleeps one second and then copies the prepared wave over the path it is
			// handed, so the change appears only if the form waits for the process. The shebang,
			// chmod and the ':' separator in PATH need a Unix-like system.
			Directory.CreateDirectory(bin);
			File.WriteAllBytes(Path.Combine(bin, "edited.wav"), GameFolder.Snd(GameFolder.Pcm(33), true));
			File.WriteAllText(Path.Combine(bin, "audacity"), "#!/bin/sh\nsleep 1\ncp \"" + Path.Combine(bin, "edited.wav") + "\" \"$1\"\n");
			System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(bin, "audacity") + "\"").WaitForExit();
			// The bin folder is put first on PATH so this script is the one found.
			Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));

			Quiet("menuChants_Click");
			Pick("ChantB");
			Edit("menuChantsEdit_Click");
			// The edited wave comes back as the .asf form of Pcm(33), and no ChantB.* working
			// files are left in the launch folder.
			Assert.Equal(GameFolder.Snd(GameFolder.Pcm(33)), Audio("ChantB.asf"));
			Assert.Empty(Directory.GetFiles(m_Game.LaunchDir, "ChantB.*"));
			// Switching to songs asks one question, answered No. Song 0 then goes through the same
			// outside edit and lands in Song0.sng.
			Assert.Single(Click("menuSong_Click", DialogResult.No));
			Pick(0);
			Edit("menuEditSong_Click");
			Assert.Equal(GameFolder.Snd(GameFolder.Pcm(33)), Audio("Song0.sng"));
		}

		[Fact]
		public void CommentaryTargetsAreListedShownFilteredAndSearched()
		{
			Quiet("menuEngComm_Click");
			// ToString adds the target's name to the header name for players, stadiums and teams;
			// intro has none.
			Assert.Equal(new[] { "intro", "pn000001 - Keeper, John", "pn000004 - Striker, Steve", "sn000001 - Northfield Park", "tn000002 - Southport Rovers" },
				Speech.Items.Cast<object>().Select(o => o.ToString()));
			SelectSpeech("sn000001");
			Assert.Equal(new[] { "Sample 0", "Sample 1" }, Sounds.Items.Cast<string>());
			ToolStripComboBox show = Get<ToolStripComboBox>("comboShow"), filter = Get<ToolStripComboBox>("comboFilter"), by = Get<ToolStripComboBox>("comboBy");
			// Show index 1 keeps only player targets and index 2 only stadiums. Team 2 narrows the
			// players to pn000004, and country 1 with everything shown leaves pn000001, pn000004
			// and tn000002.
			show.SelectedIndex = 1;
			Assert.Equal(new[] { "pn000001", "pn000004" }, Speech.Items.Cast<CommentaryHeader>().Select(h => h.Name));
			filter.SelectedItem = "Team";
			by.SelectedItem = FifaEnvironment.Teams.SearchId(2);
			Assert.Equal("pn000004", Speech.Items.Cast<CommentaryHeader>().Single().Name);
			show.SelectedIndex = 0;
			filter.SelectedItem = "Country";
			by.SelectedItem = FifaEnvironment.Countries.SearchId(1);
			Assert.Equal(new[] { "pn000001", "pn000004", "tn000002" }, Speech.Items.Cast<CommentaryHeader>().Select(h => h.Name));
			show.SelectedIndex = 2;
			Assert.Equal("sn000001", Speech.Items.Cast<CommentaryHeader>().Single().Name);

			show.SelectedIndex = 0;
			ToolStripComboBox search = Get<ToolStripComboBox>("comboSearch");
			// Searching a team selects its target and writes the id into textId. Player 7 has no
			// target, so the selection stays on tn000002 and the status bar reads "Target Not
			// Found".
			search.SelectedItem = FifaEnvironment.Teams.SearchId(2);
			Assert.Equal("tn000002", ((CommentaryHeader)Speech.SelectedItem).Name);
			Assert.Equal("2", Get<ToolStripTextBox>("textId").Text);
			search.SelectedItem = FifaEnvironment.Players.SearchId(7);
			Quiet("stripButtonSearchAgain_Click");
			Assert.Equal("tn000002", ((CommentaryHeader)Speech.SelectedItem).Name);
			Assert.Equal("Target Not Found", Get<StatusBar>("statusBar").Text);
		}

		[Fact]
		public void SpeechPairsAreExportedAndImportedNewOrReplacingAndSaved()
		{
			Quiet("menuEngComm_Click");
			SelectSpeech("pn000004");
			// Export writes a .hdr and a .dat for the target; the .dat is its samples joined, Pcm
			// 20 then Pcm 21.
			Quiet("menuExportSpeech_Click");
			byte[] hdr = File.ReadAllBytes(Path.Combine(m_Export, "pn000004.hdr")), dat = File.ReadAllBytes(Path.Combine(m_Export, "pn000004.dat"));
			Assert.Equal(m_Form.HdrBig.GetArchivedFile("pn000004.hdr").GetData(), hdr);
			Assert.Equal(GameFolder.Snd(GameFolder.Pcm(20)).Concat(GameFolder.Snd(GameFolder.Pcm(21))), dat);

			Export("pn000007.hdr", hdr);
			// The .dat is written first and its path changed to .hdr for the dialog, so both
			// halves of the pair exist. The import adds player 7 as a new target under that
			// player's name.
			Assert.Single(Choose("menuImportSpeech_Click", Export("pn000007.dat", dat).Replace(".dat", ".hdr")));
			Assert.Contains("pn000007 - Forward, Dan", Speech.Items.Cast<object>().Select(o => o.ToString()));
			Export("pn000001.hdr", hdr);
			// With only pn000001.hdr present, Yes to "Overwrite" is followed by another message
			// answered OK. Once the .dat also exists, only the overwrite is asked.
			Assert.Equal(new[] { "Overwrite", "Fifa Master 08" }, Choose("menuImportSpeech_Click", Path.Combine(m_Export, "pn000001.hdr"), DialogResult.Yes, DialogResult.OK).Skip(1));
			Export("pn000001.dat", dat);
			Assert.Equal("Overwrite", Choose("menuImportSpeech_Click", Path.Combine(m_Export, "pn000001.hdr"), DialogResult.Yes)[1]);
			// Six targets: the five samples plus the new pn000007.
			Assert.Equal(6, m_Form.Commentary.Count);

			Quiet("menuSave_Click");
			FifaBigFile[] saved = SavedSpeech(m_Game.Audio);
			// Both pn000001 and pn000007 now hold pn000004's exported pair in the two saved
			// archives.
			Assert.Equal(6, saved[0].NFiles);
			foreach (string name in new[] { "pn000001", "pn000007" })
			{
				Assert.Equal(hdr, saved[0].GetArchivedFile(name + ".hdr").GetData());
				Assert.Equal(dat, saved[1].GetArchivedFile(name + ".dat").GetData());
			}
		}

		[Fact]
		public void ATargetsSpeechIsClonedToAnotherPlayerAndTargetsAreRemoved()
		{
			Quiet("menuEngComm_Click");
			CommentaryHeader source = SelectSpeech("pn000001");
			ToolStripComboBox search = Get<ToolStripComboBox>("comboSearch");
			search.SelectedItem = FifaEnvironment.Teams.SearchId(1);
			// With a team in the search combo, cloning adds nothing and the count stays five.
			Quiet("menuClonePlayer_Click");
			Assert.Equal(5, Speech.Items.Count);
			search.SelectedItem = FifaEnvironment.Players.SearchId(8);
			SelectSpeech("pn000001");
			// With player 8 chosen, the clone copies pn000001's header and samples as pn000008 and
			// links it to that player; a second clone to the same player only shows a message.
			Quiet("menuClonePlayer_Click");
			CommentaryHeader copy = (CommentaryHeader)Speech.SelectedItem;
			Assert.Equal("pn000008 - Loner, Luke", copy.ToString());
			Assert.Same(FifaEnvironment.Players.SearchId(8), copy.TargetObject);
			Assert.Equal(m_Form.DatBig.GetArchivedFile("pn000001.dat").GetData(), m_Form.DatBig.GetArchivedFile("pn000008.dat").GetData());
			SelectSpeech("pn000001");
			Assert.Single(Click("menuClonePlayer_Click", DialogResult.OK));

			SelectSpeech("intro");
			// Removing intro only shows a message, and intro stays in the final list. For
			// pn000004, No keeps it and Yes removes it.
			Assert.Single(Click("menuRemovePlayer_Click", DialogResult.OK));
			SelectSpeech("pn000004");
			Assert.Single(Click("menuRemovePlayer_Click", DialogResult.No));
			Assert.Single(Click("menuRemovePlayer_Click", DialogResult.Yes));
			Assert.Equal(new[] { "intro", "pn000001", "pn000008", "sn000001", "tn000002" }, Speech.Items.Cast<CommentaryHeader>().Select(h => h.Name));

			Quiet("menuSave_Click");
			FifaBigFile[] saved = SavedSpeech(m_Game.Audio);
			// The saved archives list the same names in the same order as the form, and
			// pn000008.hdr equals pn000001.hdr.
			Assert.Equal(new[] { "intro.hdr", "pn000001.hdr", "pn000008.hdr", "sn000001.hdr", "tn000002.hdr" }, saved[0].GetArchivedFileNames("*"));
			Assert.Equal(new[] { "intro.dat", "pn000001.dat", "pn000008.dat", "sn000001.dat", "tn000002.dat" }, saved[1].GetArchivedFileNames("*"));
			Assert.Equal(saved[0].GetArchivedFile("pn000001.hdr").GetData(), saved[0].GetArchivedFile("pn000008.hdr").GetData());
		}

		[Fact]
		public void OneSampleIsExportedAsWavAndImportedBackIntoItsTarget()
		{
			Quiet("menuEngComm_Click");
			SelectSpeech("pn000001");
			Pick(1);
			Quiet("menuExportSound_Click");
			// The exported wave is named after the target and the sample index, and it is the only
			// file in the export folder.
			string wav = Path.Combine(m_Export, "pn000001_Sample_1.wav");
			Assert.Equal(GameFolder.Snd(GameFolder.Pcm(11), true), File.ReadAllBytes(wav));
			Assert.Single(Directory.GetFiles(m_Export));
			// A longer sample (Pcm(99, 600)) replaces the exported one and is imported back into
			// sample 1. With sample 0 picked, whose wave was never exported, the import shows a
			// message instead.
			File.WriteAllBytes(wav, GameFolder.Snd(GameFolder.Pcm(99, 600), true));
			Quiet("menuImportSound_Click");
			Pick(0);
			Assert.Single(Click("menuImportSound_Click", DialogResult.OK));

			Quiet("menuSave_Click");
			FifaBigFile[] saved = SavedSpeech(m_Game.Audio);
			byte[] first = GameFolder.Snd(GameFolder.Pcm(10)), second = GameFolder.Snd(GameFolder.Pcm(99, 600));
			Assert.Equal(first.Concat(second), saved[1].GetArchivedFile("pn000001.dat").GetData());
			BinaryReader r = new BinaryReader(new MemoryStream(saved[0].GetArchivedFile("pn000001.hdr").GetData()));
			// The header must read 2, 0, first.Length, first.Length, second.Length, so the second
			// sample starts where the first ends and carries its new length.
			Assert.Equal(new[] { 2, 0, first.Length, first.Length, second.Length }, Enumerable.Range(0, 5).Select(i => r.ReadInt32()));
		}

		[Fact]
		public void SongsAreListedTheirLinesEditedAndTheSoundsImportedAndExported()
		{
			Quiet("menuSong_Click");
			// Fifty song slots are listed, filled or not; slot 1 shows blank lines, and the edits
			// made on slot 0 stay in its header.
			Assert.Equal(50, Sounds.Items.Count);
			TextBox[] lines = { Get<TextBox>("textSongInfo1"), Get<TextBox>("textSongInfo2"), Get<TextBox>("textSongInfo3") };
			Pick(0);
			Assert.Equal(new[] { "Title 0", "Artist 0", "Album 0" }, lines.Select(t => t.Text));
			for (int i = 0; i < 3; i++)
				lines[i].Text = "Line " + i;
			Pick(1);
			Assert.Equal(new[] { "", "", "" }, lines.Select(t => t.Text));
			Pick(3);
			Assert.Single(Choose("menuImportSong_Click", Export("tune.wav", GameFolder.Snd(GameFolder.Pcm(60), true))));
			Assert.Equal(GameFolder.Snd(GameFolder.Pcm(60)), Audio("Song3.sng"));
			Pick(0);
			Quiet("menuExportSong_Click");
			Assert.Equal(GameFolder.Snd(GameFolder.Pcm(50), true), File.ReadAllBytes(Path.Combine(m_Export, "Song0.wav")));

			Quiet("menuSave_Click");
			SongHeaders saved = new SongHeaders(new FifaBigFile(Path.Combine(m_Game.Audio, "audio.big")).GetArchivedFile("songlist.bin"));
			SongHeader song = (SongHeader)saved[0];
			Assert.Equal("Song0 Line 0 Line 1 Line 2", song.Name + " " + song.Info1 + " " + song.Info2 + " " + song.Info3);
			// Only slot 0 (from the sample) and slot 3 (just imported) exist in the saved song
			// list; the other slots read back null.
			Assert.Equal(new[] { 0, 3 }, Enumerable.Range(0, 50).Where(i => saved[i] != null));
		}

		[Fact]
		public void ASoundPlaysThroughTheDeviceASecondPlayStopsItAndTheEndFreesTheButtons()
		{
			Quiet("menuChants_Click");
			ToolStrip buttons = Get<ToolStrip>("toolStripRight");
			Pick("Anthem1");
			// Play starts the device and disables the right toolbar; a second press stops it and
			// enables the toolbar again.
			Quiet("stripButtonPlaySound_Click");
			Microsoft.DirectX.AudioVideoPlayback.Audio device = Get<Microsoft.DirectX.AudioVideoPlayback.Audio>("m_Audio");
			Assert.True(device.Playing);
			Assert.False(buttons.Enabled);
			Quiet("stripButtonPlaySound_Click");
			Assert.False(device.Playing);
			Assert.True(buttons.Enabled);

			Pick("ChantA");
			// A double-click plays ChantA. The loop waits up to two seconds (100 × 20 ms) for the
			// end of the sound to enable the buttons again.
			Ui.Call(m_Form, "listSound_MouseDoubleClick", null, null);
			Assert.False(buttons.Enabled);
			for (int i = 0; i < 100 && !buttons.Enabled; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			Assert.True(buttons.Enabled);
			Assert.False(device.Playing);
		}

		[Fact]
		public void ChantAndCommentaryPatchesCarryTheirItemsIntoAnotherCopyOfTheGame()
		{
			Quiet("menuChants_Click");
			Assert.Single(Choose("menuImportChantsAsf_Click", Export("NewChant.asf", GameFolder.Snd(GameFolder.Pcm(7)))));
			Quiet("menuNewReference_Click");
			Get<ComboBox>("comboChantNames").SelectedItem = "NewChant";
			string row = Row((ChantHeader)m_Form.Chants[3]), chants = Path.Combine(m_Export, "chants.smp"), speech = Path.Combine(m_Export, "speech.smp");
			// The patch window is handled first and its create button then opens the file dialog,
			// so two titles are expected. Row 3 is the new reference to NewChant.
			Assert.Equal(2, Ui.Handling(() => Ui.Click(m_Form, "menuCreateChantsPatch_Click"), Later(f =>
			{
				Ui.Get<ListView>(f, "listChants").Items[3].Checked = true;
				Ui.Click(f, "buttonCreatePatch_Click");
			}), Ui.Choose(chants)).Length);

			Assert.Single(Click("menuEngComm_Click", DialogResult.No));
			SelectSpeech("pn000001");
			Get<ToolStripComboBox>("comboSearch").SelectedItem = FifaEnvironment.Players.SearchId(8);
			Quiet("menuClonePlayer_Click");
			Ui.Handling(() => Ui.Click(m_Form, "menuCreateCommentaryPatch_Click"), Later(f =>
			{
				Ui.Get<ListView>(f, "listPatchSpeech").Items.Cast<ListViewItem>().First(i => ((CommentaryHeader)i.Tag).Name == "pn000008").Checked = true;
				Ui.Click(f, "buttonAdd_Click");
				Ui.Click(f, "buttonCreatePatch_Click");
			}), Ui.Choose(speech));
			byte[] hdr = m_Form.HdrBig.GetArchivedFile("pn000008.hdr").GetData(), dat = m_Form.DatBig.GetArchivedFile("pn000008.dat").GetData();

			// A new GameFolder moves Install Dir and the current directory to this second copy,
			// and textRootFolder points the form at it.
			GameFolder other = new GameFolder();
			other.WriteAudio();
			Get<ToolStripTextBox>("textRootFolder").Text = other.Root;
			Assert.Single(Click("menuChants_Click", DialogResult.No));
			// The patch window opens the file, then closes through buttonLoadPatch_Click rather
			// than Close, so the patch is loaded.
			Ui.Handling(() => Ui.Click(m_Form, "menuLoadChantsPatch_Click"), Later(f => Ui.Click(f, "buttonOpenPatch_Click"), "buttonLoadPatch_Click"), Ui.Choose(chants));
			Assert.Equal(4, Chants.Items.Count);
			Assert.Equal(GameFolder.Snd(GameFolder.Pcm(7)), File.ReadAllBytes(Path.Combine(other.Audio, "NewChant.asf")));
			Quiet("menuSave_Click");
			Assert.Equal(row, Row((ChantHeader)SavedChants(other.Audio)[3]));

			Assert.Single(Click("menuEngComm_Click", DialogResult.No));
			Ui.Handling(() => Ui.Click(m_Form, "menuLoadCommentaryPatch_Click"), Later(f => Ui.Click(f, "buttonOpenPatch_Click"), "buttonLoadPatch_Click"), Ui.Choose(speech));
			Assert.Contains("pn000008 - Loner, Luke", Speech.Items.Cast<object>().Select(o => o.ToString()));
			Quiet("menuSave_Click");
			FifaBigFile[] saved = SavedSpeech(other.Audio);
			Assert.Equal(hdr, saved[0].GetArchivedFile("pn000008.hdr").GetData());
			Assert.Equal(dat, saved[1].GetArchivedFile("pn000008.dat").GetData());
			// The first game never got pn000008 on disk because its clone was not saved.
			Assert.Null(SavedSpeech(m_Game.Audio)[0].GetArchivedFile("pn000008.hdr"));
		}

		[Fact]
		public void OptionsMessagesHelpAboutAndClosingWithTheSaveQuestion()
		{
			// s_Enabled is a static field, so finally restores it; otherwise the tests that follow
			// would see no messages.
			Assert.Equal(new[] { "Options" }, Click("menuTempFolder_Click", DialogResult.Cancel));
			FieldInfo enabled = typeof(UserMessage).GetField("s_Enabled", BindingFlags.NonPublic | BindingFlags.Static);
			enabled.SetValue(null, false);
			try
			{
				Quiet("menuChantsRemove_Click");
				Quiet("menuEnableAllMessages_Click");
				// With messages off, Remove opens no window; after "Enable All Messages" the same
				// Remove shows its message again.
				Assert.Single(Click("menuChantsRemove_Click", DialogResult.OK));
			}
			finally
			{
				enabled.SetValue(null, true);
			}
			string page = Ui.ShowHelp(() => Ui.Click(m_Form, "menuHelpFile_Click"));
			Assert.Equal("SoundMaster08.htm", page);
			string program = Path.GetDirectoryName(new Uri(typeof(SoundMasterForm).Assembly.CodeBase).LocalPath);
			Assert.Contains("Chants", File.ReadAllText(Path.Combine(program, page)));
			Assert.Equal(new[] { "About" }, Click("menuAbout_Click", DialogResult.OK));
			Assert.Equal("Release 1.02", Get<AboutForm>("m_AboutForm").labelRelease.Text);

			Quiet("menuSong_Click");
			Pick(0);
			Get<TextBox>("textSongInfo1").Text = "Changed";
			byte[] before = Audio("audio.big");
			// With an unsaved song edit, Cancel on Close or Exit keeps the file open, and No
			// closes it without writing audio.big.
			Assert.Single(Click("menuClose_Click", DialogResult.Cancel));
			Assert.True(Get<bool>("m_OpenFileFlag"));
			Assert.Single(Click("menuExit_Click", DialogResult.Cancel));
			Assert.True(Get<bool>("m_OpenFileFlag"));
			Assert.Single(Click("menuClose_Click", DialogResult.No));
			Assert.False(Get<bool>("m_OpenFileFlag"));
			Assert.Equal(before, Audio("audio.big"));
			Quiet("menuSong_Click");
			Pick(0);
			Get<TextBox>("textSongInfo2").Text = "Changed";
			// Closing the form asks the save question; Yes writes the second edit into
			// songlist.bin.
			Assert.Single(Ui.Answering(() => m_Form.Close(), DialogResult.Yes));
			SongHeaders saved = new SongHeaders(new FifaBigFile(Path.Combine(m_Game.Audio, "audio.big")).GetArchivedFile("songlist.bin"));
			Assert.Equal("Title 0 Changed", ((SongHeader)saved[0]).Info1 + " " + ((SongHeader)saved[0]).Info2);
		}
	}
}
