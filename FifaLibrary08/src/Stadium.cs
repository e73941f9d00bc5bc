/*
 * Stadium holds one stadiums-table record plus a localized name, and builds the names of its
 * assets in two stores. The GUI archive holds previews, loading backgrounds and icons, while zdata
 * holds 3D models, the pitch texture and covmaps. Most asset methods compose a name from Id, an
 * environment number and sometimes a model number, then delegate to FifaEnvironment. Grass and net
 * images are shared by surround code, condition and net color rather than by Id. Clone copies the
 * record through the base class and then duplicates each asset under the new id. StadiumList loads
 * every stadium record, links home teams once a team list exists, and saves records back along
 * with their localized names.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace FifaLibrary08
{
    public class Stadium : IdObject
    {
        /// <summary>
        /// Name stored in the database record; m_LocalName is the separate name kept in the
        /// language table.
        /// </summary>
        public string m_name;
        public string m_airportcode;
        public string m_airportname;
        /// <summary>
        /// Raw team id from the record. m_HomeTeam stays null after Load until LinkTeam resolves
        /// this id.
        /// </summary>
        public int m_hometeamid;
        public Team m_HomeTeam;
        public int m_capacity;
        public int m_yearbuit;
        public int m_seatcolor;
        /// <summary>
        /// Load forces any value above 1 down to 1, so a stored 3 is read back as 1 and saved as 1.
        /// </summary>
        public int m_stadiumtype;
        public bool m_track;
        public int m_netcolor;
        public int m_mowpattern;
        public int m_pitchsurroundcode;
        public bool m_shadowleft;
        public bool m_shadowright;
        public int m_localizationcode;
        /// <summary>
        /// These four flags decide which lighting environments Clone copies models and the pitch
        /// texture for: 0 overcast, 1 clear day, 3 night and 4 sunset.
        /// </summary>
        public bool m_hasovercast;
        public bool m_hasclearday;
        public bool m_hasnighttime;
        public bool m_hassunset;
        public bool m_hasretractableroof;
        public int m_stadiumcondition;

        /// <summary>
        /// Looked up by stadium Id, not by a string id as sponsors use.
        /// </summary>
        public string m_LocalName;

        //---------------------------------------------------------------------

        /// <summary>
        /// Build an empty stadium
        /// </summary>
        public Stadium(int stadiumid)
            : base(stadiumid)
        {
            // Besides the name, only the seat color is set; every other field keeps its default of
            // zero, false or null.
            m_name = "Stadium " + stadiumid.ToString();
            m_LocalName = m_name;

            m_seatcolor = 1;
        }

        /// <summary>
        /// Build a stadium from the database record
        /// </summary>
        public Stadium(Record r)
            : base(r.KeyField[0])
        {
            Load(r);
        }

        public void Load(Record r)
        {
            m_name = r.StringField[0];
            m_airportcode = r.GetAndCheckStringField(1);
            m_airportname = r.GetAndCheckStringField(2);
            m_hometeamid = r.GetAndCheckIntField(0);
            m_HomeTeam = null;
            m_capacity = r.GetAndCheckIntField(1);
            m_yearbuit = r.GetAndCheckIntField(2);
            m_seatcolor = r.GetAndCheckIntField(3);
            m_stadiumtype = r.GetAndCheckIntField(4);
            // Only the upper bound is clamped; negative values pass through unchanged.
            if (m_stadiumtype > 1)
                m_stadiumtype = 1;
            // Any nonzero value becomes true, so a stored 2 is saved back as 1.
            m_track = (r.GetAndCheckIntField(5) != 0);
            m_netcolor = r.GetAndCheckIntField(6);
            m_mowpattern = r.GetAndCheckIntField(7);
            // Selects the grass files, together with the stadium condition read below.
            m_pitchsurroundcode = r.GetAndCheckIntField(8);
            m_shadowleft = (r.GetAndCheckIntField(9) != 0);
            m_shadowright = (r.GetAndCheckIntField(10) != 0);
            m_localizationcode = r.GetAndCheckIntField(11);
            m_hasovercast = (r.GetAndCheckIntField(12) != 0);
            m_hasclearday = (r.GetAndCheckIntField(13) != 0);
            m_hasnighttime = (r.GetAndCheckIntField(14) != 0);
            m_hassunset = (r.GetAndCheckIntField(15) != 0);
            m_hasretractableroof = (r.GetAndCheckIntField(16) != 0);
            m_stadiumcondition = r.GetAndCheckIntField(17);

            if (FifaEnvironment.Language != null)
                m_LocalName = FifaEnvironment.Language.GetStadiumName(Id);
            else
                m_LocalName = String.Empty;
        }

        public override string ToString()
        {
            // Falls back to an id-based label when the name is null or empty, for example "Stadium
            // n. 5".
            if ((m_name != null) && (m_name != string.Empty))
                return m_name;

            return "Stadium n. " + Id.ToString();
        }

        public string DatabaseString()
        {
            // Returns the raw record name, which can be null or empty, unlike ToString.
            return m_name;
        }

        public void LinkTeam(TeamList teamList)
        {
            // Call this after the team list is loaded; with no list, m_HomeTeam keeps its current
            // value.
            if (teamList == null)
                return;

            m_HomeTeam = (Team)teamList.SearchId(m_hometeamid);
        }

        public override IdObject Clone(int stadiumid)
        {
            // The base clone copies the fields, then the copy gets a placeholder name instead of
            // this stadium's name.
            Stadium s = (Stadium)base.Clone(stadiumid);
            s.m_name = "Stadium " + stadiumid.ToString();
            s.m_LocalName = s.m_name;

            if (m_hasovercast)
            {
                // Each enabled environment copies seven model numbers and one pitch texture. For
                // Id 5 cloned to 9, model 713 in overcast goes from m713__5_0.o to m713__9_0.o.
                CloneModel(stadiumid, 713, 0);
                CloneModel(stadiumid, 714, 0);
                CloneModel(stadiumid, 715, 0);
                CloneModel(stadiumid, 716, 0);
                CloneModel(stadiumid, 717, 0);
                CloneModel(stadiumid, 718, 0);
                CloneModel(stadiumid, 720, 0);
                CloneTexture(stadiumid, 0);
            }

            if (m_hasclearday)
            {
                CloneModel(stadiumid, 713, 1);
                CloneModel(stadiumid, 714, 1);
                CloneModel(stadiumid, 715, 1);
                CloneModel(stadiumid, 716, 1);
                CloneModel(stadiumid, 717, 1);
                CloneModel(stadiumid, 718, 1);
                CloneModel(stadiumid, 720, 1);
                CloneTexture(stadiumid, 1);
            }

            if (m_hasnighttime)
            {
                CloneModel(stadiumid, 713, 3);
                CloneModel(stadiumid, 714, 3);
                CloneModel(stadiumid, 715, 3);
                CloneModel(stadiumid, 716, 3);
                CloneModel(stadiumid, 717, 3);
                CloneModel(stadiumid, 718, 3);
                CloneModel(stadiumid, 720, 3);
                CloneTexture(stadiumid, 3);
            }

            if (m_hassunset)
            {
                CloneModel(stadiumid, 713, 4);
                CloneModel(stadiumid, 714, 4);
                CloneModel(stadiumid, 715, 4);
                CloneModel(stadiumid, 716, 4);
                CloneModel(stadiumid, 717, 4);
                CloneModel(stadiumid, 718, 4);
                CloneModel(stadiumid, 720, 4);
                CloneTexture(stadiumid, 4);
            }

            // Previews, backgrounds and covmaps are tried for all six environments whatever the
            // flags say. A source that cannot be exported is skipped by the preview and background
            // helpers.
            for (int env = 0; env < 6; ++env)
            {
                ClonePreview(stadiumid, env);
                CloneBackground(stadiumid, env);
                CloneCovmap(stadiumid, env);
            }
            return s;
        }

        private void CloneModel(int newId, int model, int env)
        {
            // The source name uses this stadium's Id and the target uses newId, so the files are
            // copied rather than renamed.
            FifaEnvironment.CloneIntoZdata(GetModelName(model, env), GetModelName(newId, model, env));
        }

        private void CloneTexture(int newId, int env)
        {
            FifaEnvironment.CloneIntoZdata(GetTextureName(env), GetTextureName(newId, env));
        }

        private void ClonePreview(int newId, int env)
        {
            string filebase = PreviewBaseFileName(env);
            if (filebase == null)
                return;

            //Export fsh
            string dir = FifaEnvironment.TempFolder + @"\";
            // GUI assets are copied by exporting to the temp folder as .fsh and re-importing under
            // the new id. If the export fails, or no .fsh appears, nothing is copied.
            if (!FifaEnvironment.ExportFromGui(filebase, dir))
                return;

            // For example, the base s5_0 yields the file <temp>\s5_0.fsh.
            string fsh_file = dir + Path.GetFileName(filebase) + ".fsh";
            if (!File.Exists(fsh_file))
                return;

            Fsh fsh = new Fsh(fsh_file);

            // The '#' is filled with newId, so s5_0 is re-imported as s9_0.
            FifaEnvironment.ImportFshIntoGui("s#_" + env.ToString(), newId, fsh, "data/gui/assets/stadiums/");

            // Deletes the temporary export once it has been imported.
            File.Delete(fsh_file);
        }

        private void CloneBackground(int newId, int env)
        {
            string filebase = BackgroundBaseFileName(env);
            if (filebase == null)
                return;

            //Export fsh
            string dir = FifaEnvironment.TempFolder + @"\";
            if (!FifaEnvironment.ExportFromGui(filebase, dir))
                return;

            string fsh_file = dir + Path.GetFileName(filebase) + ".fsh";
            if (!File.Exists(fsh_file))
                return;

            Fsh fsh = new Fsh(fsh_file);

            // Same export and re-import path as ClonePreview, but into the loading-background
            // folder, so lb5_2 becomes lb9_2.
            FifaEnvironment.ImportFshIntoGui("lb#_" + env.ToString(), newId, fsh, "data/gui/loading/bg/");

            File.Delete(fsh_file);
        }

        private void CloneCovmap(int newId, int env)
        {
            // Only environments 1 and 4 have covmap names; see GetCovmapName.
            FifaEnvironment.CloneIntoZdata(GetCovmapName(env), GetCovmapName(newId, env));
        }

        //---------------------------------------------------------------------

        public string GrassFileName(int weather, int snow)
        {
            // The grass name depends only on the surround code, the weather, the stadium condition
            // and snow. Stadiums sharing those values therefore share grass files, and SetGrass
            // changes all of them.
            return Grass.GrassFileName(m_pitchsurroundcode, weather, m_stadiumcondition, snow);
        }

        public Bitmap[] GetGrass(int weather, int snow)
        {
            return Grass.GetGrass(m_pitchsurroundcode, weather, m_stadiumcondition, snow);
        }

        public Fsh GetGrassFsh(int weather, int snow)
        {
            return Grass.GetGrassFsh(m_pitchsurroundcode, weather, m_stadiumcondition, snow);
        }

        public bool SetGrass(int weather, int snow, Fsh fsh)
        {
            return Grass.SetGrass(m_pitchsurroundcode, weather, m_stadiumcondition, snow, fsh);
        }

        public Bitmap GetNet()
        {
            // Nets are keyed by net color alone, so setting or deleting one affects every stadium
            // with the same color.
            return Net.GetNet(m_netcolor);
        }

        public bool SetNet(Bitmap bitmap)
        {
            return Net.SetNet(m_netcolor, bitmap);
        }

        public bool SetNet(Fsh fsh)
        {
            return Net.SetNet(m_netcolor, fsh);
        }

        public bool DeleteNet()
        {
            return Net.DeleteNet(m_netcolor);
        }

        //---------------------------------------------------------------------

        public void SaveStadium(Record r)
        {
            // Writes the same slots Load reads, with each flag stored as 1 or 0. The stadium type
            // is saved as its clamped value.
            r.KeyField[0] = Id;
            r.StringField[0] = m_name;
            r.StringField[1] = m_airportcode;
            r.StringField[2] = m_airportname;
            r.IntField[0] = m_hometeamid;
            r.IntField[1] = m_capacity;
            r.IntField[2] = m_yearbuit;
            r.IntField[3] = m_seatcolor;
            r.IntField[4] = m_stadiumtype;
            r.IntField[5] = (m_track == true ? 1 : 0);
            r.IntField[6] = m_netcolor;
            r.IntField[7] = m_mowpattern;
            r.IntField[8] = m_pitchsurroundcode;
            r.IntField[9] = (m_shadowleft == true ? 1 : 0);
            r.IntField[10] = (m_shadowright == true ? 1 : 0);
            r.IntField[11] = m_localizationcode;
            r.IntField[12] = (m_hasovercast == true ? 1 : 0);
            r.IntField[13] = (m_hasclearday == true ? 1 : 0);
            r.IntField[14] = (m_hasnighttime == true ? 1 : 0);
            r.IntField[15] = (m_hassunset == true ? 1 : 0);
            r.IntField[16] = (m_hasretractableroof == true ? 1 : 0);
            r.IntField[17] = m_stadiumcondition;
        }

        //---Model methods-----------------------------------------------------

        public static string GetModelName(int stadiumid, int model, int env)
        {
            // For example, GetModelName(9, 713, 1) gives "m713__9_1.o".
            return "m" + model.ToString() + "__" + stadiumid + "_" + env.ToString() + ".o";
        }

        public string GetModelName(int model, int env)
        {
            return "m" + model.ToString() + "__" + Id + "_" + env.ToString() + ".o";
        }

        //---Covmap methods----------------------------------------------------

        public static string GetTextureName(int stadiumid, int env)
        {
            // One pitch texture per environment, such as "t226__9_4.fsh" for sunset.
            return "t226__" + stadiumid + "_" + env.ToString() + ".fsh";
        }

        public string GetTextureName(int env)
        {
            return "t226__" + Id + "_" + env.ToString() + ".fsh";
        }

        //En entrée un id de stade, un environnement
        public static string GetCovmapName(int stadiumid, int env)
        {
            // Environment 4 maps to covmap slot 0, environment 1 keeps slot 1, and every other
            // environment has no covmap and returns null. For example, (9, 4) gives
            // covmap-9-0.fsh, (9, 1) gives covmap-9-1.fsh and (9, 3) gives null.
            if (env == 4)
                env = 0;
            else if (env != 1)
                return null;

            return "covmap-" + stadiumid + "-" + env.ToString() + ".fsh";
        }

        //En entrée un environnement
        public string GetCovmapName(int env)
        {
            return GetCovmapName(Id, env);
        }

        public Bitmap GetCovmap(int env)
        {
            string covmapname = GetCovmapName(env);
            // Environments without a covmap yield no bitmap.
            if (covmapname == null)
                return null;

            // Reads the first image, index 0, of the covmap .fsh.
            return FifaEnvironment.GetBmpFromZdata(covmapname, 0);
        }

        public bool SetCovmap(Fsh fsh, int env)
        {
            string covmapname = GetCovmapName(Id, env);
            // Returns false for environments that have no covmap slot.
            if (covmapname == null)
                return false;

            return FifaEnvironment.ImportFshIntoZdataAs(fsh, covmapname);
        }

        public bool SetCovmap(Bitmap bitmap, int env)
        {
            string covmapname = GetCovmapName(Id, env);
            if (covmapname == null)
                return false;

            // Imports through the '#' pattern using the same slot as the name checked just above,
            // so for env 4 the file written is covmap-<id>-0.fsh.
            return FifaEnvironment.ImportBmpIntoZdata("covmap-#-" + (env == 4 ? 0 : env).ToString() + ".fsh", Id, bitmap);
        }

        public bool DeleteCovmap(int env)
        {
            string covmapname = GetCovmapName(env);
            return FifaEnvironment.DeleteFromZdata(covmapname);
        }

        //---------------------------------------------------------------------

        public void SaveLangTable()
        {
            // The localized name is written under the stadium Id, the same key Load reads it from.
            if (FifaEnvironment.Language != null)
                FifaEnvironment.Language.SetStadiumName(Id, m_LocalName);
        }

        //---Stadium preview methods-------------------------------------------

        public string PreviewBaseFileName(int env)
        {
            // For example, Id 9 and env 0 give "data/gui/assets/stadiums/s9_0"; the getter and
            // delete methods append ".big".
            return "data/gui/assets/stadiums/s" + Id.ToString() + "_" + env.ToString();
        }

        public static string PreviewBaseFileName(int stadiumid, int env)
        {
            return "data/gui/assets/stadiums/s" + stadiumid.ToString() + "_" + env.ToString();
        }

        public System.Drawing.Bitmap GetPreview(int env)
        {
            string file = PreviewBaseFileName(env) + ".big";

            return FifaEnvironment.GetBmpFromGui(file);
        }

        public bool SetPreview(Bitmap bitmap, int env)
        {
            // The '#' is filled with Id, producing the name that PreviewBaseFileName builds.
            return FifaEnvironment.ImportBmpIntoGui("s#_" + env.ToString(),
                Id, bitmap, "data/gui/assets/stadiums/");
        }

        public bool SetPreview(Fsh fsh, int env)
        {
            return FifaEnvironment.ImportFshIntoGui("s#_" + env.ToString(),
                Id, fsh, "data/gui/assets/stadiums/");
        }

        public bool DeletePreview(int env)
        {
            // Builds the same path as PreviewBaseFileName(env) plus ".big".
            string file = "data/gui/assets/stadiums/s" + Id.ToString() + "_" +
                env.ToString() + ".big";

            return FifaEnvironment.DeleteFileFromGui(file);
        }

        //---------------------------------------------------------------------

        public string IconBaseFileName()
        {
            // Icons use a single file per stadium with no environment suffix.
            return "data/gui/assets/icons/stadium/s" + Id.ToString();
        }

        public static string IconBaseFileName(int stadiumid)
        {
            return "data/gui/assets/icons/stadium/s" + stadiumid.ToString();
        }

        //---Fields Methods----------------------------------------------------

        public static string TagFileName(int stadiumid, int env)
        {
            // Per-environment data file names, for example "tag-9-1.loc" for stadium 9 in
            // environment 1.
            return "tag-" + stadiumid.ToString() + "-" + env.ToString() + ".loc";
        }

        public static string SleFileName(int stadiumid, int env)
        {
            return "sle-" + stadiumid.ToString() + "-" + env.ToString() + ".loc";
        }
        
        public static string EffFileName(int stadiumid, int env)
        {
            return "eff-" + stadiumid.ToString() + "-" + env.ToString() + ".txt";
        }

        public static string CollFileName(int stadiumid, int env)
        {
            return "coll-" + stadiumid.ToString() + "-" + env.ToString() + ".bin";
        }

        //---------------------------------------------------------------------

        public string TagFileName(int env)
        {
            return TagFileName(Id, env);
        }

        public string SleFileName(int env)
        {
            return SleFileName(Id, env);
        }

        public string EffFileName(int env)
        {
            return EffFileName(Id, env);
        }

        public string CollFileName(int env)
        {
            return CollFileName(Id, env);
        }

        //--Background methods------------------------------------------------

        public string BackgroundBaseFileName(int env)
        {
            return "data/gui/loading/bg/lb" + Id.ToString() + "_" + env.ToString();
        }

        public System.Drawing.Bitmap GetBackground(int env)
        {
            // Builds the same path as BackgroundBaseFileName(env) plus ".big".
            string file = "lb" + Id.ToString() + "_" + env.ToString();

            string filename = "data/gui/loading/bg/" + file + ".big";

            return FifaEnvironment.GetBmpFromGui(filename);
        }

        public bool SetBackground(Bitmap bitmap, int env)
        {
            // The '#' is filled with Id, so this writes lb<Id>_<env> as the getter expects.
            return FifaEnvironment.ImportBmpIntoGui("lb#_" + env.ToString(),
                Id, bitmap, "data/gui/loading/bg/");
        }

        public bool SetBackground(Fsh fsh, int env)
        {
            return FifaEnvironment.ImportFshIntoGui("lb#_" + env.ToString(),
                Id, fsh, "data/gui/loading/bg/");
        }

        public bool DeleteBackground(int env)
        {
            // Builds the same path as BackgroundBaseFileName(env) plus ".big".
            string file = "data/gui/loading/bg/lb" + Id.ToString() + "_" +
                env.ToString() + ".big";

            return FifaEnvironment.DeleteFileFromGui(file);
        }

        public static string BackgroundBaseFileName(int stadiumid, int env)
        {
            return "data/gui/loading/bg/lb" + stadiumid.ToString() + "_" + env.ToString();
        }

        //---------------------------------------------------------------------
        //Modèles
        public bool SetModel(string modelFileName, int model, int env)
        {
            /// model est l'id de type de modèle 713 714...
            string zdataFileName = GetModelName(model, env);
            // The file is stored in zdata under the name GetModelName builds, replacing the model
            // for that type and environment.
            return FifaEnvironment.ImportFileIntoZdataAs(modelFileName, zdataFileName, false, true);
        }

        //---------------------------------------------------------------------
        //Texture pelouse

        public bool SetTexture(Fsh fsh, int env)
        {
            // Texture import does not check the environment flags, so it works for any env number.
            string zdataFileName = GetTextureName(env);
            return FifaEnvironment.ImportFshIntoZdataAs(fsh, zdataFileName);
        }
        
        public Fsh GetTexture(int env)
        {
            string zdataFileName = GetTextureName(env);

            return FifaEnvironment.GetFshFromZdata(zdataFileName);
        }
    }

    //-------------------------------------------------------------------------
    //-------------------------------------------------------------------------
    //-------------------------------------------------------------------------
    //-------------------------------------------------------------------------

    public class StadiumList : IdArrayList
    {
        public StadiumList()
            : base(typeof(Stadium))
        {
        }

        public StadiumList(DbFile fifaDbFile)
            : base(typeof(Stadium))
        {
            Load(fifaDbFile);
        }

        public void Load(DbFile fifaDbFile)
        {
            // The bounds are taken as they stand, with no offset, unlike the +1 that sponsors
            // apply.
            Table table = fifaDbFile.Table[TI.teams];

            //we use same range id as team
            int minId = table.TableDescriptor.MinValues[FI.teams_stadiumid];
            int maxId = table.TableDescriptor.MaxValues[FI.teams_stadiumid];

            Table t = fifaDbFile.Table[TI.stadiums];
            Load(t, minId, maxId);
        }

        public void Load(Table t, int minId, int maxId)
        {
            MinId = minId;
            MaxId = maxId;
            // The list is cleared first, then every record is added, including records outside the
            // id range.
            Clear();

            for (int i = 0; i < t.NRecords; i++)
            {
                Stadium stadium = new Stadium(t.Records[i]);
                Add(stadium);
            }
        }

        public void LinkTeam(TeamList teamList)
        {
            // Run this after both the stadium and team lists are loaded, so each home-team id can
            // be resolved.
            foreach (Stadium st in this)
                st.LinkTeam(teamList);
        }

        //---------------------------------------------------------------------

        public void Save(DbFile fifaDbFile)
        {
            Table table = fifaDbFile.Table[TI.stadiums];
            // Sizing the table to Count drops records of deleted stadiums; enumeration order sets
            // record order.
            table.ResizeRecords(Count);
            int index = 0;
            foreach (Stadium st in this)
            {
                Record r = table.Records[index];
                index++;
                st.SaveStadium(r);

                // Each stadium's localized name is written together with its record.
                st.SaveLangTable();
            }
        }

        //---------------------------------------------------------------------

        public void DeleteStadium(Stadium stadium)
        {
            // Only removes the stadium from the list; its record disappears from the table at the
            // next Save, when the table is resized to Count.
            RemoveId(stadium);
        }

        //---------------------------------------------------------------------

        public Stadium FitStadium(string name, int id)
        {
            foreach (Stadium s in this)
            {
                // Matches either the database name or the localized name and returns the first hit
                // in list order.
                if ((s.m_name == name) || (s.m_LocalName == name))
                    return s;
            }
            return null;
        }
    }
}
