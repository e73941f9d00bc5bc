using System;
using System.Data;

namespace SoundMaster
{
	/// <summary>
	/// The index of a chants patch (chants.xml): table "Chant", one row per chant reference, with
	/// the columns Name, ChantType, Id and Event (the ChantHeader fields, enums as numbers).
	/// </summary>
	public class ChantsPatchDataSet : DataSet
	{
		public ChantsPatchDataSet()
		{
			DataSetName = "ChantsPatchDataSet";
			DataTable table = Tables.Add("Chant");
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("ChantType", typeof(int));
			table.Columns.Add("Id", typeof(int));
			table.Columns.Add("Event", typeof(int));
		}
	}
}
