using System;
using System.Collections;
using FifaLibrary08;

namespace SoundMaster
{
	/// <summary>
	/// A CommentaryHeader for each .hdr of a commentary header archive (hdr_XXX.big).
	/// </summary>
	public class CommentaryHeaders : ArrayList
	{
		public CommentaryHeaders(FifaBigFile hdrBig)
		{
			foreach (FifaFile f in hdrBig.GetArchivedFiles("*.hdr"))
				Add(new CommentaryHeader(f));
		}

		/// <summary>
		/// Writes each table into its .hdr; saving the archive then stores them.
		/// </summary>
		public void Save()
		{
			foreach (CommentaryHeader h in this)
				h.Save();
		}
	}
}
