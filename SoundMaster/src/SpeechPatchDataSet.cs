using System;
using System.Data;

namespace SoundMaster
{
	/// <summary>
	/// The index of a commentary patch (speech.xml): table "Speech", one row per commentary target,
	/// with the columns Text (as listed), DatFileName and HdrFileName.
	/// </summary>
	public class SpeechPatchDataSet : DataSet
	{
		public SpeechPatchDataSet()
		{
			DataSetName = "SpeechPatchDataSet";
			DataTable table = Tables.Add("Speech");
			table.Columns.Add("Text", typeof(string));
			table.Columns.Add("DatFileName", typeof(string));
			table.Columns.Add("HdrFileName", typeof(string));
		}
	}
}
