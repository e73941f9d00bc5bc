/*
 * Builds the sample fifa.db and eng.db files byte by byte. Each table is a Spec made from a column
 * string and rows assembled by R, Ints, PlayerRow, KitRow and FormationRow, and Spec pads every
 * row to full width and sorts the rows by key. WriteDatabase lists the specs, appends empty
 * one-column tables and hands them all to WriteDb. WriteDb first walks the whole layout to work
 * out every offset, then writes header, descriptors, records and strings in that same order, so
 * each stored offset matches where its bytes land. The language file goes through the same path as
 * a single table of text ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FifaLibrary08;

namespace Tests
{
	/// <summary>
	/// The sample databases, written byte by byte in the layout DbFile reads (DbFile has no
	/// "create"): data\cmn\fifa.db with the 79 tables TI.InitTIAsFIFA08 names but
	/// tournamentvictories, which nothing reads (the 51 CTI ones among them), and
	/// data\cmn\fe\eng.db with the "language" table. Every field is 4 bytes.
	/// Rows other tests rely on:
	/// - countries 1 Northland (national team 100), 2 Southland; continent 1.
	/// - league 1 "Northland Premier League" (country 1) with teams 1, 2, 3; tournament 1 (rtsg
	///   0x100000, asset 1 = league 1, squads 0..2 = teams 1..3, final stadium 1, country 100).
	/// - teams 1 Northfield United (stadium 1, formation 10, ball 1, adboard 1), 2 Southport Rovers
	///   (stadium 2, formation 800, ball 1, adboard 2), 3 Eastbridge City (stadium 1, formation
	///   801, ball 2, adboard 1), 100 Northland (national team of country 1). team_country holds
	///   the national team id 100 for the clubs (Team.LinkCountry reads it so).
	/// - players 1 John Keeper, 2 Mark Fullback, 3 Paul Middleton (team 1); 4 Steve Striker,
	///   5 Tom Winger (team 2); 6 Carl Stopper, 7 Dan Forward (team 3); 1, 3, 4 also play for 100;
	///   8 Luke Loner has no team. Jersey names: 3 MIDDLETON, 4 STRIKER. Shoes 1 (odd ids), 2.
	/// - kits (id = team * 10 + type): types 0, 1, 2 of teams 1, 2, 3, 100; generic goalkeeper
	///   kits of teams 5000, 5001 (type 2); referee kit 5 and training kit 6 (team 0). Jersey and
	///   shorts font ids 1, 2.
	/// - colours 1..8: white, black, red, blue, green, yellow, orange, grey; roles 0..31;
	///   formations 10 "Northfield 4-4-2", 800 "4-4-2", 801 "4-3-3".
	/// - stadiums 1 Northfield Park (home team 1; net 1, mowing 1, grass 1), 2 Southport Road (home
	///   team 2; net 2, mowing 2, grass 0); referee 1 Rob Whistler (country 1); rewards 1 (third
	///   kit of team 1), 2; sponsors 1 Acme, 2 Bolt; fixture 0 on 11 Aug 2007 (team 1 v 2);
	///   team_manager 0 (team 1).
	/// - id ranges (int field min..max): teams[0] team ids 1..0x1FFFF, [1] balls 1..31, [2]
	///   adboards 1..63, [3] stadiums 1..511; players[82] 1..0x3FFFF, [14] shoes 0..15;
	///   teamkits[28] jersey fonts 1..31, [29] shorts fonts 1..31; stadiums[6] nets 0..7, [7]
	///   mowing 0..7, [8] grass 0..3; leagues[1] countries 1..127; career_sponsors[0] 0..49.
	///   Other int fields range over 0..0x3FFFFFFF.
	/// Language text ids: kind * 20000000 + id * 10 + sub (kind 1 team, 2 league, 3 country,
	/// 4 stadium, 5 role, 6 playing style); sponsor names 11000 + n, descriptions 11100 + n.
	/// </summary>
	public partial class GameFolder
	{
		/// <summary>
		/// A table: column names (keys | floats | strings | ints, an int as name[:min:max] in hex) and rows
		/// in column order; a short row is completed with 0, "" or the field's minimum.
		/// </summary>
		private class Spec
		{
			/// <summary>
			/// Table name, written into part II of the file.
			/// </summary>
			public string Name;
			/// <summary>
			/// Four groups in fixed order: keys, floats, strings, ints. Row values and column-name
			/// pointers follow this same order.
			/// </summary>
			public string[][] Columns;
			/// <summary>
			/// One min/max pair per int column, parallel to Columns[3]. A column without a range
			/// gets 0 and 0x3FFFFFFF.
			/// </summary>
			public int[] Min, Max;
			/// <summary>
			/// Every stored row has exactly one value per column and is sorted by key once
			/// construction ends.
			/// </summary>
			public List<object[]> Rows = new List<object[]>();

			public Spec(string name, string columns, object[][] rows)
			{
				Name = name;
				// Splitting on '|' gives the four groups, and a group with no names becomes an
				// empty array. For example, "teamid||teamname|..." gives [teamid], [], [teamname]
				// and the int list.
				Columns = columns.Split('|').Select(s => s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
				string[] ints = Columns[3];
				// Ranges are parsed as hex, so "generickitid:1:1FFFF" gives min 1 and max 0x1FFFF.
				Min = ints.Select(c => c.Contains(':') ? Convert.ToInt32(c.Split(':')[1], 16) : 0).ToArray();
				Max = ints.Select(c => c.Contains(':') ? Convert.ToInt32(c.Split(':')[2], 16) : 0x3FFFFFFF).ToArray();
				// Strips the ranges, so only bare names reach the file's column-name strings.
				Columns[3] = ints.Select(c => c.Split(':')[0]).ToArray();
				// n counts all columns and k counts the key columns, which lead each row.
				int n = Columns.Sum(c => c.Length), k = Columns[0].Length;
				foreach (object[] row in rows)
				{
					object[] r = new object[n];
					for (int i = 0; i < n; i++)
						r[i] = i < row.Length ? row[i] : i < k + Columns[1].Length ? 0 : i < n - Min.Length ? (object)"" : Min[i - n + Min.Length];
					Rows.Add(r);
				}
				// Orders rows by their key columns, compared as ints, so key values must be boxed
				// ints. Record order, and so the order of record strings, follows this key order.
				Rows.Sort((a, b) => { for (int i = 0; i < k; i++) { int c = ((int)a[i]).CompareTo((int)b[i]); if (c != 0) return c; } return 0; });
			}
		}

		private static Spec T(string name, string columns, params object[][] rows)
		{
			return new Spec(name, columns, rows);
		}

		/// <summary>
		/// A row; int arrays among the values are spread in place.
		/// </summary>
		private static object[] R(params object[] values)
		{
			// Only int arrays are spread, so PlayerRow's 95-int array becomes 95 separate column
			// values after the id and names.
			return values.SelectMany(v => v is int[] ? ((int[])v).Cast<object>() : new[] { v }).ToArray();
		}

		/// <summary>
		/// n int fields, 0 but for the (index, value) pairs given.
		/// </summary>
		private static int[] Ints(int n, params int[] pairs)
		{
			int[] a = new int[n];
			// Reads pairs as (index, value), so the pair list needs an even count; a repeated
			// index keeps its last value. Ints(34, 2, 1, 12, 3) sets a[2] = 1 and a[12] = 3.
			for (int i = 0; i < pairs.Length; i += 2)
				a[pairs[i]] = pairs[i + 1];
			return a;
		}

		/// <summary>
		/// Header, table pointers, descriptors, the file crypt area, the tables (each {count,
		/// descriptor offset, records}), part II (per table: name, crypt area, column names), then
		/// the record strings in table and key order.
		/// </summary>
		private static void WriteDb(string path, params Spec[] t)
		{
			// pos tracks the byte offset of the next item, starting after the four header ints and
			// one data pointer per table; with two tables the first descriptor sits at 24.
			int n = t.Length, pos = 16 + 4 * n;
			int[] desc = new int[n], data = new int[n], cols = t.Select(x => x.Columns.Sum(c => c.Length)).ToArray();
			for (int i = 0; i < n; i++)
			{
				desc[i] = pos;
				// A descriptor is 28 bytes of fixed ints (name offset, crypt offset, record size,
				// four group counts), 8 per int column for min/max and 4 per column-name pointer.
				// Example: teamplayerlinks has 6 columns, 4 of them ints, so 28 + 32 + 24 = 84.
				pos += 28 + 8 * t[i].Min.Length + 4 * cols[i];
			}
			// The file crypt area is 12 bytes reserved right after the descriptors.
			int fileCrypt = pos;
			pos += 12;
			for (int i = 0; i < n; i++)
			{
				data[i] = pos;
				// A table block is its row count and descriptor offset, then 4 bytes per field per
				// row; 10 rows of 6 columns take 8 + 240 = 248.
				pos += 8 + t[i].Rows.Count * 4 * cols[i];
			}
			List<string> strings = new List<string>();
			int[] name = new int[n];
			int[][] colName = new int[n][];
			for (int i = 0; i < n; i++)
			{
				name[i] = pos;
				// A part II entry is the name, its zero terminator and a 12-byte crypt area, hence
				// Length + 13.
				pos += t[i].Name.Length + 13;
				strings.Add(t[i].Name);
				// null stands for the 12-byte crypt area, so the final string pass stays in step
				// with the offsets counted here.
				strings.Add(null);
				colName[i] = new int[cols[i]];
				int c = 0;
				// Column names go in group order, matching the row values and the pointers written
				// into the descriptor.
				foreach (string column in t[i].Columns.SelectMany(x => x))
				{
					colName[i][c++] = pos;
					pos += column.Length + 1;
					strings.Add(column);
				}
			}

			MemoryStream s = new MemoryStream();
			BinaryWriter w = new BinaryWriter(s);
			// Four header ints, the last being the file crypt offset, followed by each table's
			// data offset.
			w.Write(0x20424446);
			w.Write(8);
			w.Write(n);
			w.Write(fileCrypt);
			foreach (int d in data)
				w.Write(d);
			for (int i = 0; i < n; i++)
			{
				w.Write(name[i]);
				// The second pointer lands just past the name's terminator, on the 12-byte area
				// that the null entry writes.
				w.Write(name[i] + t[i].Name.Length + 1);
				w.Write(4 * cols[i]);
				// Group counts in the order keys, floats, strings, ints, which is how the reader
				// splits each record.
				foreach (string[] kind in t[i].Columns)
					w.Write(kind.Length);
				for (int j = 0; j < t[i].Min.Length; j++)
				{
					w.Write(t[i].Min[j]);
					w.Write(t[i].Max[j]);
				}
				foreach (int c in colName[i])
					w.Write(c);
			}
			// Fills the file crypt area reserved at fileCrypt.
			w.Write(new byte[12]);
			for (int i = 0; i < n; i++)
			{
				w.Write(t[i].Rows.Count);
				// Points the table back at its own descriptor.
				w.Write(desc[i]);
				// Field indices where each group starts within a row, used to choose how each
				// value is written.
				int firstFloat = t[i].Columns[0].Length, firstString = firstFloat + t[i].Columns[1].Length, firstInt = firstString + t[i].Columns[2].Length;
				foreach (object[] row in t[i].Rows)
				{
					for (int j = 0; j < row.Length; j++)
					{
						// Keys and ints are written as 32-bit ints, floats as singles (int values
						// such as 50 are converted), and strings as offsets.
						if (j < firstFloat || j >= firstInt)
							w.Write(Convert.ToInt32(row[j]));
						else if (j < firstString)
							w.Write(Convert.ToSingle(row[j]));
						else
						{
							// pos now continues past part II, so record strings come after all
							// part II strings, in table and row order. Adding each string to the
							// list here keeps the write order equal to the offset order.
							w.Write(pos);
							pos += ((string)row[j]).Length + 1;
							strings.Add((string)row[j]);
						}
					}
				}
			}
			// Writes strings in exactly the order their offsets were handed out.
			foreach (string str in strings)
			{
				if (str == null)
					w.Write(new byte[12]);
				else
				{
					// One byte per character, matching the Length + 1 counted for each offset;
					// characters above 255 keep only their low byte, so the offsets still hold.
					w.Write(str.Select(c => (byte)c).ToArray());
					w.Write((byte)0);
				}
			}
			// Creates cmn or cmn\fe before the file is written.
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, s.ToArray());
		}

		/// <summary>
		/// Day number from FifaUtil.ConvertFromDate; used for birthdates and, shifted left 10 bits,
		/// for fixture game numbers.
		/// </summary>
		private static int Days(int year, int month, int day)
		{
			return FifaUtil.ConvertFromDate(new DateTime(year, month, day));
		}

		private static object[] PlayerRow(int id, string first, string last, int role, int nationality)
		{
			// Indices are positions among the 95 int columns: 0 birthdate, 2 height, 3 weight, 4
			// role, 14 shoe colour, 82 asset id, 83 nationality. The month is the id, so ids must
			// be 1..12. Example id 2: born Days(1977, 2, 12), height 174, weight 70, shoe 1 + 3 %
			// 2 = 2.
			int[] p = Ints(95, 0, Days(1975 + id, id, 10 + id), 2, 170 + 2 * id, 3, 68 + id, 4, role, 5, 1, 6, id, 7, 1, 8, 1 + id % 4,
				9, 1 + id % 3, 12, 1, 14, 1 + (id + 1) % 2, 82, id, 83, nationality, 84, 35, 89, 3, 90, 1, 93, 1);
			// Indices 27..52 are the 26 attribute columns, each kept in 40..94. For id 1 and k 27:
			// (7 + 81) % 55 = 33, giving 73.
			for (int k = 27; k <= 52; k++)
				p[k] = 40 + (id * 7 + k * 3) % 55;
			// Index 66 is the leadership column, set to 1 only for player 3.
			p[66] = id == 3 ? 1 : 0;
			return R(id, first, last, p);
		}

		private static object[] KitRow(int team, int type, int color1, int color2, int font)
		{
			return R(team, type, Ints(34, 2, type, 3, 1, 4, color2, 8, 1, 10, type == 2 ? 0 : 1, 12, color1, 13, color2, 14, color2,
				19, 1, 21, color2, 28, font, 29, font, 30, 1));
		}

		private static object[] FormationRow(int id, string name, params int[] roles)
		{
			// The 79 ints are 13 positions, 22 x/y offsets at 13..34 and four groups of 11
			// direction columns, which stay 0 along with positions 12 and 13.
			int[] f = new int[79];
			for (int k = 0; k < 11; k++)
			{
				f[k] = roles[k];
				// Places each slot at the centre of its role's box in fieldpositionboundingboxes.
				// Role 29 gives x 5 * 12 + 5 = 65 within 60..70 and y 3 * 25 + 10 = 85 within
				// 75..95. roles needs at least 11 entries.
				f[13 + 2 * k] = (roles[k] % 8) * 12 + 5;
				f[14 + 2 * k] = (roles[k] / 8) * 25 + 10;
			}
			return R(id, name, f);
		}

		private static string Names(string format, int from, int to)
		{
			// Names("position{0}", 1, 13) gives "position1 ... position13"; a format with two {0}
			// gives interleaved pairs such as "accessoryid1 accessorycolor1".
			return string.Join(" ", Enumerable.Range(from, to - from + 1).Select(i => string.Format(format, i)));
		}

		partial void WriteDatabase()
		{
			// Role ids for the eleven slots, shared by formations 10 and 800.
			int[] f442 = { 0, 3, 4, 6, 7, 15, 16, 18, 19, 29, 31 };
			// Its order fixes player int columns 27..52, which PlayerRow fills by index.
			string attributes = "acceleration aggression ballcontrol crossing dribbling finishing freekicks heading longpassing longshotaccuracy marking " +
				"playercomposure positioning potential reactions shortpassing shotpower sprintspeed stamina strength tackling tacticalawareness gkdiving gkpositioning handling reflexes";
			// All 28 names become the grown-attribute _delta columns; five are removed for the _xp
			// columns.
			string grown = "acceleration aggression sprintspeed stamina strength weakfootability marking tackling ballcontrol dribbling crossing heading shortpassing " +
				"longpassing longshotaccuracy finishing shotpower reactions reflexes gkdiving handling gkpositioning freekicks playercomposure leadership injuryprone potential positioning";
			// Rows built from full int arrays are never padded, so their explicit values must meet
			// each column minimum themselves; hairtypeid (min 1), for example, gets 1 + id % 3.
			Spec[] specs =
			{
				T("teams", "teamid||teamname|generickitid:1:1FFFF balltype:1:1F adboard:1:3F stadiumid:1:1FF genericbanner:0:1 trainingstadiumid:0:1FF speechcountyid:0:7F " +
					"opponent:0:1FFFF assetid:0:1FFFF teamchemistry:0:64 overallrating:0:64 signsyouthplayersfrom:0:7F signsplayersfromprimary:0:7F " +
					"signsplayersfromsecondary:0:7F initialtransferbudget internationalprestige:0:14 domesticprestige:0:14 homecrowdsize:0:3 teamprimarycolor:1:FF teamsecondarycolor:1:FF defaultformationid:0:3FF",
					R(1, "Northfield United", 1, 1, 1, 1, 0, 0, 1, 2, 1, 60, 75, 1, 1, 2, 5000000, 5, 8, 2, 3, 1, 10),
					R(2, "Southport Rovers", 2, 1, 2, 2, 0, 0, 1, 1, 2, 55, 70, 1, 1, 0, 3000000, 4, 6, 1, 4, 1, 800),
					R(3, "Eastbridge City", 3, 2, 1, 1, 1, 0, 1, 1, 3, 50, 65, 1, 0, 0, 2000000, 3, 5, 1, 5, 2, 801),
					R(100, "Northland", 100, 1, 1, 1, 1, 0, 1, 1, 100, 70, 80, 0, 0, 0, 0, 10, 10, 3, 1, 2, 800)),
				T("refereecountrylinks", "refereeid countryid|||", R(1, 1)),
				T("teamplayerlinks", "teamid playerid|||jerseynumber:1:63 position:0:21 yearcontractvalidtil:7D0:7EE transferdone:0:1",
					R(1, 1, 1, 0, 2010), R(1, 2, 2, 3, 2011), R(1, 3, 8, 17, 2012), R(2, 4, 9, 30, 2010), R(2, 5, 11, 19, 2011),
					R(3, 6, 5, 5, 2010), R(3, 7, 10, 27, 2009), R(100, 1, 1, 0, 2010), R(100, 3, 8, 17, 2010), R(100, 4, 9, 30, 2010)),
				T("jerseynames", "playerid||jerseyname|", R(3, "MIDDLETON"), R(4, "STRIKER")),
				T("formations", "formationid||formationname|" + Names("position{0}", 1, 13) + " " + string.Join(" ", Enumerable.Range(1, 11).Select(i => "offset" + i + "x offset" + i + "y")) +
					" " + Names("offensivedir0_{0}", 1, 11) + " " + Names("offensivedir1_{0}", 1, 11) + " " + Names("defensivedir0_{0}", 1, 11) + " " + Names("defensivedir1_{0}", 1, 11),
					FormationRow(10, "Northfield 4-4-2", f442), FormationRow(800, "4-4-2", f442), FormationRow(801, "4-3-3", 0, 3, 4, 6, 7, 16, 17, 18, 26, 30, 28)),
				T("coloridtorgb", "colorid|||red:0:FF blue:0:FF green:0:FF", R(1, 255, 255, 255), R(2, 0, 0, 0), R(3, 255, 0, 0), R(4, 0, 255, 0),
					R(5, 0, 0, 255), R(6, 255, 0, 255), R(7, 255, 0, 165), R(8, 128, 128, 128)),
				T("playerstats", "playerid|||totalredcards totalyellowcards injurytype injurydaysout yellowcards yellowcardsinternational fatigue goals goalscup " +
					"appearances appearancescup cleansheets form morale redcards redcardsinternational gamesplayedatposition assists assistscup"),
				T("referees", "refereeid||firstname surname|refereeheadid:0:3FF isinternationalreferee:0:1 nationality:1:7F facetypeid:0:FF haircolorid:0:F " +
					"hairtypeid:0:7F facialhairstyleid:0:F lowmedhairtypeid:0:7F", R(1, "Rob", "Whistler", 1, 1, 1, 1, 1, 1, 0, 1)),
				T("stadiums", "stadiumid||name airportcode airportname|hometeamid:0:1FFFF capacity yearbuit:708:834 seatcolor:0:FF stadiumtype:0:3 track:0:1 " +
					"netcolor:0:7 mowpattern:0:7 pitchsurroundcode:0:3 shadowleft:0:1 shadowright:0:1 localizationcode:0:FF hasovercast:0:1 hasclearday:0:1 " +
					"hasnighttime:0:1 hassunset:0:1 hasretractableroof:0:1 stadiumcondition:0:3",
					R(1, "Northfield Park", "NFP", "Northfield Airport", 1, 40000, 1920, 3, 0, 0, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 0, 2),
					R(2, "Southport Road", "SPR", "Southport Airport", 2, 25000, 1905, 4, 0, 1, 2, 2, 0, 0, 1, 1, 1, 1, 0, 0, 0, 1)),
				T("teamkits", "teamid kittype|||wetkit:0:1 wrinkle collargeometry:0:8 nameplacement:0:3 namecolor:0:FF kitfont jerseytype jerseyfontsize " +
					"numberplacementback:0:1 jerseydoubledigitfontsize numberplacementfront:0:1 numbercolor jerseycolor1:1:FF jerseycolor2:1:FF jerseycolor3:1:FF " +
					"shorttype shortcolor1 shortcolor2 shortcolor3 shortnumberplacement:0:3 shortnumberfontsize shortnumbercolor:1:FF shortnumberx shortnumbery " +
					"socktype sockcolor1 sockcolor2 sockcolor3 jerseynumbercolorid:1:1F shortsnumbercolorid:1:1F shortsnumberhotspotid:0:F kitclashavrhsv_h kitclashavrhsv_s kitclashavrhsv_v",
					KitRow(1, 0, 3, 1, 1), KitRow(1, 1, 1, 3, 2), KitRow(1, 2, 6, 2, 1), KitRow(2, 0, 4, 1, 1), KitRow(2, 1, 1, 4, 2), KitRow(2, 2, 5, 2, 1),
					KitRow(3, 0, 5, 2, 2), KitRow(3, 1, 2, 5, 1), KitRow(3, 2, 7, 2, 2), KitRow(100, 0, 1, 2, 1), KitRow(100, 1, 2, 1, 1), KitRow(100, 2, 8, 2, 1),
					KitRow(5000, 2, 6, 2, 1), KitRow(5001, 2, 5, 1, 1), KitRow(0, 5, 2, 1, 1), KitRow(0, 6, 8, 1, 1)),
				T("version", "id|||versionnumber", R(1, 1)),
				T("players", "playerid||firstname surname|birthdate originalname height weight preferredposition1 preferredfoot facetypeid:1:7F headtypeid:1:7F " +
					"haircolorid hairtypeid:1:3F lowmedhairtypeid facialhairstyleid bodysizecode legtypeid shoecolor:0:F sleevelength " + Names("accessoryid{0} accessorycolor{0}", 1, 5) +
					" injuryprone " + attributes + " adaptability ambition comesforcrosses diver divesintotackles earlycrosser fansfavourite flexibility highclubidentification " +
					"hightrainingworkrate holdsup inflexible latecrosser leadership longshottaker longthrows lowclubidentification lowconcentration lowtrainingworkrate " +
					"mediadarling onetimepasser playmaker puncher pushesforcorners rushesoutofgoal scandalprone selfish staysongoalline technicaldribbler assetid:1:3FFFF " +
					"nationality:0:7F retirementage celebration learningspeed wouldsignfor wouldnotsignfor weakfootability playingstyle developmentstylecode " +
					"developmenttypecode internationalreputation exportfromdb",
					PlayerRow(1, "John", "Keeper", 0, 1), PlayerRow(2, "Mark", "Fullback", 3, 1), PlayerRow(3, "Paul", "Middleton", 17, 1), PlayerRow(4, "Steve", "Striker", 30, 1),
					PlayerRow(5, "Tom", "Winger", 19, 2), PlayerRow(6, "Carl", "Stopper", 5, 2), PlayerRow(7, "Dan", "Forward", 27, 2), PlayerRow(8, "Luke", "Loner", 17, 1)),
				T("leagueteamlinks", "leagueid teamid|||", R(1, 1), R(1, 2), R(1, 3)),
				T("leagues", "leagueid||leaguename|level:0:A countryid:1:7F leagueprestige:0:14", R(1, "Northland Premier", 1, 1, 8)),
				T("country", "countryid||countryname|continentid:0:7", R(1, "Northland", 1), R(2, "Southland", 1)),
				T("teamwrite", "teamid|||offsidetrap:0:1 withoutball formationid:0:3FF attack teammentality attacktactic1 attacktactic2 defensetactic1 defensetactic2 " +
					"captain:1:3FFFF penaltytakerid:1:3FFFF kicktakerid:1:3FFFF leftcornerkicktakerid:1:3FFFF rightcornerkicktakerid:1:3FFFF numtransfersin",
					R(1, 0, 0, 10, 1, 1, 4, 0, 5, 9, 3, 3, 3, 2, 2), R(2, 1, 0, 800, 1, 1, 4, 0, 5, 9, 4, 4, 5, 5, 5),
					R(3, 0, 1, 801, 2, 2, 3, 1, 5, 9, 6, 7, 7, 6, 6), R(100, 0, 0, 800, 1, 1, 4, 0, 5, 9, 1, 4, 3, 3, 3)),
				T("fieldpositionboundingboxes", "positionid|||" + Names("pointx{0} pointy{0}", 0, 3), Enumerable.Range(0, 32).Select(r =>
					R(r, r % 8 * 12, r / 8 * 25, r % 8 * 12 + 10, r / 8 * 25, r % 8 * 12 + 10, r / 8 * 25 + 20, r % 8 * 12, r / 8 * 25 + 20)).ToArray()),
				T("rewards", "id||clip name|type label value buyable xbox ps2 gc pc triggers",
					R(1, "clip_kit3", "Northfield third kit", 3, 0, 1, 0, 1, 1, 1, 1, 0), R(2, "clip_ball", "Golden ball", 1, 0, 5, 1, 1, 1, 1, 1, 0)),
				T("finalstadiums", "leagueid|||final_stadium:1:1FF", R(1, 1)),
				T("career_loaned_list", "playerid|||oldteamid"),
				T("career_training", "date|||training_type"),
				T("career_user_offers", "playerid|bid_value wage_value bonus||bidteamid offer_type double_time_offer contract_length bonus_type bid_status club_bid_rating player_bid_rating"),
				T("career_internationals", "playerid|||teamid nationality:0:7F status isawayfromclub"),
				T("career_extra_user_team_info", "playerid|wage bonus||bonus_type contract_status"),
				T("career_player_growth_xp", "playerid|||level_up_xp " + string.Join(" ", grown.Split(' ').Except(new[] { "weakfootability", "leadership", "injuryprone", "potential", "positioning" }).Select(a => a + "_xp"))),
				T("career_overall_history", "playerid|||" + Names("season{0}", 0, 15)),
				T("international_ids", "teamid|||nationalityid:0:7F", R(100, 1)),
				T("career_cpu_offers", "playerid bidteamid|bid_value||offer_type bid_status"),
				T("team_manager", "manager_id|points money_points job_security delta_job_security fired_at fan_appreciation bid_points transferspending staffupgradespending " +
					"pendingtransferspending transferincome weeksstaffcosts weeksscoutcosts failedtransferrefund|surname firstname|last_game_number rt birthdate " +
					"debug_track_stats_date season_count team_id prev_team_id prev_region_id picture_id region_id displayed_from_rel_newspaper countryid prestige season_objective " +
					"upgrade_str upgrade_mid upgrade_def upgrade_gk upgrade_pr upgrade_med upgrade_fin upgrade_sct scout_duration scout_weeks_gone scout_weeks_since_last_find " +
					"scout_region scout_position scout_role ticket_lvl currency internationalcountdown fanfavourite fanfavgamessinceplaying doexportboost",
					R(0, 0, 0, 50, 0, 0, 50, 0, 0, 0, 0, 0, 0, 0, 0, "Boss", "Bill", 0, 0x100000, Days(1965, 3, 1), 0, 0, 1, 0, 0, 1, 1, 0, 1, 5)),
				T("career_expectations", "id|initialjobsec initialfanapp||eurort cuprt extra1expectationval extra2expectationval jobofferteam1 jobofferteam2 jobofferteam3 " +
					"leagueexpectation leaguemet leaguerank euroexpectation euromet eurostage cupexpectation cupmet cupstage extra1expectation extra1met extra2expectation " +
					"extra2met initialteamchem initialprestige"),
				T("career_scouted_players", "playerid|||position"),
				T("career_players_grown_attributes", "playerid|||" + string.Join(" ", grown.Split(' ').Select(a => a + "_delta"))),
				T("career_cpu_approaches", "playerid|||approach_type"),
				T("team_manager_history", "key|||team_id num_points first_year last_year num_wins num_draws num_losses prestige leagueid position is_fired"),
				T("career_user_sales", "playerid|||sale_type"),
				T("career_sponsor_info", "sponsorid|pergame winbonus loyaltybonus extrabonus leaguebonus domcupbonus eurobonus weeksbonuspayout weeksgamepayout||" +
					"loyaltycondition extracondition leaguecondition domcupcondition eurocondition loyaltymet extramet leaguemet domcupmet eurocupmet waschampion " +
					"waspromoted isinecc isinefa prev_league_pos"),
				T("career_expectation_tuning", "id|||expectation_type expectation_enum textid on_target_points reward_points punishment_points"),
				T("career_transfer_list", "playerid|paid||toteamid fromteamid overall_rating is_loan sold"),
				T("career_sponsors", "id|||assetid:0:31 nameid descid country teamprestige_min teamprestige_max", R(1, 0, 11000, 11100, 1, 1, 10), R(2, 1, 11001, 11101, 2, 5, 20)),
				T("career_team_prestige", "teamid|||updated_internationalprestige updated_domesticprestige"),
				T("cup_history", "cup_id|||season_count"),
				T("career_youth_accademy", "playerid|||dummy"),
				T("team_lookup", "rtsgt|||team_id move_from_rtsgt move_to_rtsgt qualify_from_rtsgt num_wins num_draws num_losses num_goals_for num_goals_against " +
					"num_clean_sheets num_red_cards num_yellow_cards", R(0x100000, 1), R(0x100001, 2), R(0x100002, 3)),
				T("rtsg", "rtsg|||asset_id country_id tournament_type start_next_year start_month start_week end_next_year end_month end_week monday tuesday wednesday " +
					"thursday friday saturday sunday stage_tournament_index qualify_from_this_year is_playoff_tournament num_yellows num_subs appears_in_tournament " +
					"appears_in_career num_games_per_team use_away_goal_rule", R(0x100000, 1, 100, 0, 0, 8, 2, 1, 5, 3, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 5, 3, 1, 1, 2)),
				T("fixtures", "game_number|||rtsg home_id away_id home away time home_score away_score home_penalty away_penalty num_games_left_in_group",
					R(Days(2007, 8, 11) << 10, 0x100000, 1, 2, 1, 2, 1500, 0, 0, 0, 0, 1)),
				T("region_country_league", "|||region_id region_country_id region_rtsg"),
				T("team_country", "team_id|||country_id", R(1, 100), R(2, 100), R(3, 100)),
			};
			// Added as tables with no keys, one int column named value and no rows.
			string[] others = { "historicrivalries", "dna", "challenges", "challenge_leagues", "challenge_regions", "challenge_countries", "reward_types", "curves",
				"calculations", "coopdeftasks", "playerbios", "scout_position_costs", "scout_region_costs", "createteam_transfers", "dog", "career_shortlist",
				"coopmidtasks", "createteam_crests", "coopplayersstats", "upgrade_costs", "coopplayers", "career_sponsor_tuning", "completedtasksplayer2",
				"completedtasksplayer1", "coopteamtasks", "coopatttasks", "coopseason", "completedtasksplayer3", "completedtasksplayer4", "coopmatch",
				"psp_state_info", "consumed_dog" };
			// Table order in the file is the specs first, then these.
			WriteDb(Path.Combine(Data, @"cmn/fifa.db"), specs.Concat(others.Select(o => T(o, "|||value"))).ToArray());

			// Three name forms per team; entry i is team i / 3 + 1 with sub i % 3.
			string[] teams = { "Northfield United FC", "Northfield", "Northfield United", "Southport Rovers FC", "Southport", "Southport Rovers",
				"Eastbridge City FC", "Eastbridge", "Eastbridge City" };
			List<object[]> text = new List<object[]>();
			// Example: i = 4 gives 20000000 + 2 * 10 + 1 = 20000021, "Southport".
			for (int i = 0; i < 9; i++)
				text.Add(R(20000000 + (i / 3 + 1) * 10 + i % 3, teams[i]));
			// The order here does not matter, because Spec sorts the rows by textid, so the 11000s
			// come first in the file.
			text.AddRange(new[] { R(20001000, "Northland National Team"), R(20001001, "Northland"), R(20001002, "Northland"),
				R(40000010, "NPL"), R(40000011, "Northland Premier League"), R(40000012, "Northland"), R(40000013, "Northland"),
				R(60000010, "Northland"), R(60000020, "Southland"), R(80000010, "Northfield Park"), R(80000020, "Southport Road"),
				R(100000000, "Goalkeeper"), R(120000010, "Playmaker"), R(11000, "Acme"), R(11001, "Bolt"), R(11100, "Acme Sportswear"), R(11101, "Bolt Drinks") });
			// One table keyed by textid with a single string column.
			WriteDb(Path.Combine(Data, @"cmn/fe/eng.db"), T("language", "textid||string|", text.ToArray()));
		}
	}
}
