/*
 * Loads one entry of a patch into the game data. Each entry has a type name, a patch name and the
 * id it has inside the patch, and is mapped onto either an existing object from the current data
 * (the replaced object) or a freshly created one (the new object). AssignObject or the Use...
 * methods pick between the two, and AssignImportId records the id of whichever object is in use.
 * Import then copies the patch's table rows, language strings and texture or model files from the
 * loader's temporary folder onto that object. Ids of linked objects pass through the loader form's
 * CrossReference. Static fields, two of them reset by Initialize, carry state from one entry to
 * the next.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;

using FifaLibrary08;
using ManagerMaster08;

namespace ManagerMaster08
{
  public class PatchedObject
  {
    /// <summary>
    /// Type name that selects the branch in every dispatching method below; a string matching none
    /// of the tested names leaves every branch untaken, so nothing is created, found, imported or
    /// removed.
    /// </summary>
    private string m_Type;
    /// <summary>
    /// Name of the entry in the patch; the Fit... searches match on it, and for formations an
    /// underscore in it chooses a generic rather than a specific new formation.
    /// </summary>
    private string m_Name;
    /// <summary>
    /// Id of the entry inside the patch; patch rows are matched against it and patch file names are
    /// built from it.
    /// </summary>
    private int m_Id;
    /// <summary>
    /// Id the entry gets in the current data, copied by AssignImportId from the object in use; it
    /// stays 0 until an object has been assigned.
    /// </summary>
    private int m_ImportId;
    /// <summary>
    /// Existing object that the patch entry overwrites when m_IsNew is false.
    /// </summary>
    private object m_ReplacedObject;
    /// <summary>
    /// Object created for this entry; it stays allocated even while m_IsNew is false, until
    /// RemoveNewObject releases its id.
    /// </summary>
    private object m_NewObject;
    /// <summary>
    /// Whole tournament set read from the patch, built on the first tournament import of this entry
    /// and kept for later calls.
    /// </summary>
    private TournamentList m_TournamentList;
    /// <summary>
    /// Chooses between the two objects: true uses m_NewObject, false uses m_ReplacedObject.
    /// </summary>
    private bool m_IsNew;

    /// <summary>
    /// Lets the teamkits rows for referee kits be read only once: ImportReferee clears it on the
    /// first referee that reads them. Initialize does not reset it.
    /// </summary>
    public static bool s_RefereeKitNotLoaded;
    /// <summary>
    /// Row index in the patch players table where the last player was found; the next player search
    /// starts there.
    /// </summary>
    private static int s_PlayerCount;
    /// <summary>
    /// Keeps the kit-texture message in ImportTeam to a single showing per load.
    /// </summary>
    private static bool s_ShowKitWarningMessage;

    /// <summary>
    /// Resets the per-load player search position and re-arms the kit message; it needs to run
    /// before the first entry of a load is imported.
    /// </summary>
    public static void Initialize()
    {
      s_PlayerCount = 0;
      s_ShowKitWarningMessage = true;
    }

    public string Type
    {
      get { return m_Type; }
      set { m_Type = value; }
    }

    public string Name
    {
      get { return m_Name; }
      set { m_Name = value; }
    }

    public int Id
    {
      get { return m_Id; }
      set { m_Id = value; }
    }

    public int ImportId
    {
      get { return m_ImportId; }
      set { m_ImportId = value; }
    }

    /// <summary>
    /// Setting this recomputes m_ImportId. It only takes effect while m_IsNew is false, because
    /// AssignImportId reads the object that is in use.
    /// </summary>
    public object ReplacedObject
    {
      get { return m_ReplacedObject; }
      set
      {
        m_ReplacedObject = value;
        AssignImportId();
      }
    }

    /// <summary>
    /// Unlike ReplacedObject, setting this leaves m_ImportId as it is; the Use... methods or
    /// AssignObject recompute it.
    /// </summary>
    public object NewObject
    {
      get { return m_NewObject; }
      set
      {
        m_NewObject = value;
      }
    }

    public bool IsNew
    {
      get { return m_IsNew; }
      set { m_IsNew = value; }
    }

    /// <summary>
    /// No object is bound yet and m_IsNew starts false; AssignObject or the Use... methods must run
    /// before Import, otherwise GetUsedObject returns null and Import does nothing.
    /// </summary>
    public PatchedObject(string type, string name, int id)
    {
      m_Type = type;
      m_Name = name;
      m_Id = id;
    }

    /// <summary>
    /// Switches the entry to the replaced object. With no replaced object yet, it takes the first
    /// item of the matching collection, because AssignReplacedObject(true) skips the name search.
    /// Any new object stays allocated until RemoveNewObjectIfUnused or RemoveNewObject is called.
    /// </summary>
    public void UseReplacedObject()
    {
      if (m_IsNew)
      {
        if (m_ReplacedObject != null)
          m_IsNew = false;
        else
        {
          // With useDefault true, nothing is searched. If the collection is empty, the replaced
          // object stays null, yet m_IsNew still becomes false on the next line.
          AssignReplacedObject(true);
          m_IsNew = false;
        }
        // Recomputes the import id from the object now in use. If that object is null, the
        // previous value is kept.
        AssignImportId();
      }
    }

    public void UsePatchId()
    {
      // Currently do nothing
    }

    /// <summary>
    /// Switches the entry to a new object, reusing one made earlier. Otherwise it creates one, and
    /// if creation fails the entry stays on the replaced object.
    /// </summary>
    public void UseNewObject()
    {
      if (!m_IsNew)
      {
        if (m_NewObject != null)
          m_IsNew = true;
        else
          m_IsNew = AssignNewObject();
        // Brings m_ImportId in line with the object chosen above, so later lookups by import id
        // see the new object's id.
        AssignImportId();
      }
    }

    /// <summary>
    /// Releases the new object's id from its global collection; the field itself keeps the
    /// reference. Does nothing when no new object was created.
    /// </summary>
    public void RemoveNewObject()
    {
      if (m_NewObject == null)
        return;

      // Tournaments use DeleteTournament; every other type calls RemoveId on its collection.
      if (m_Type == "Player")
        FifaEnvironment.Players.RemoveId((Player)m_NewObject);
      else if (m_Type == "Team")
        FifaEnvironment.Teams.RemoveId((Team)m_NewObject);
      else if (m_Type == "League")
        FifaEnvironment.Leagues.RemoveId((League)m_NewObject);
      else if (m_Type == "Country")
        FifaEnvironment.Countries.RemoveId((Country)m_NewObject);
      else if (m_Type == "Stadium")
        FifaEnvironment.Stadiums.RemoveId((Stadium)m_NewObject);
      else if (m_Type == "Referee")
        FifaEnvironment.Referees.RemoveId((Referee)m_NewObject);
      else if (m_Type == "Formation")
        FifaEnvironment.Formations.RemoveId((Formation)m_NewObject);
      else if (m_Type == "Sponsor")
        FifaEnvironment.Sponsors.RemoveId((Sponsor)m_NewObject);
      else if (m_Type == "Tournament")
        FifaEnvironment.Tournaments.DeleteTournament((Tournament)m_NewObject);
      else if (m_Type == "Ball")
        FifaEnvironment.Balls.RemoveId((Ball)m_NewObject);
      else if (m_Type == "Adboard")
        FifaEnvironment.Adboards.RemoveId((Adboard)m_NewObject);
      else if (m_Type == "JerseyFont")
        FifaEnvironment.JerseyFonts.RemoveId((JerseyFont)m_NewObject);
      else if (m_Type == "ShortsFont")
        FifaEnvironment.ShortsFonts.RemoveId((ShortsFont)m_NewObject);
      else if (m_Type == "Shoes")
        FifaEnvironment.Shoes.RemoveId((Shoes)m_NewObject);
      else if (m_Type == "Net")
        FifaEnvironment.Nets.RemoveId((Net)m_NewObject);
      else if (m_Type == "Grass")
        FifaEnvironment.Grasses.RemoveId((Grass)m_NewObject);
    }

    /// <summary>
    /// Status colour for the entry: green when a new object is in use, gray when a new object was
    /// chosen but none could be created, red when the replaced object is used.
    /// </summary>
    public Color GetColor()
    {
      if (m_IsNew)
      {
        if (m_NewObject != null)
          return Color.Green;
        else
          return Color.Gray;
      }
      else
        return Color.Red;
    }

    /// <summary>
    /// Lookup of 21 entries, indexed by a formation id from FIFA07 data in the range 0 to 20; it is
    /// read only by ConvertFormationTo08.
    /// </summary>
    int[] c_FormationSwitchTable = {801, 806, 808, 808, 808, 809, 803,805,
                                    802, 803, 805, 804, 801, 801, 805, 806,
                                    807, 806, 807, 801, 801};

    /// <summary>
    /// Creates an object of the entry's type and stores it in m_NewObject. Leagues and tournaments
    /// come from Add... methods and the other types from CreateNewId. It returns whether an object
    /// is now present. For a type name that is not listed, m_NewObject keeps whatever it held
    /// before.
    /// </summary>
    public bool AssignNewObject()
    {
      if (m_Type == "Player")
        m_NewObject = FifaEnvironment.Players.CreateNewId();
      else if (m_Type == "Team")
        m_NewObject = FifaEnvironment.Teams.CreateNewId();
      else if (m_Type == "League")
        m_NewObject = FifaEnvironment.Leagues.AddNewLeague();
      else if (m_Type == "Country")
        m_NewObject = (Country)FifaEnvironment.Countries.CreateNewId();
      else if (m_Type == "Stadium")
        m_NewObject = FifaEnvironment.Stadiums.CreateNewId();
      else if (m_Type == "Referee")
        m_NewObject = FifaEnvironment.Referees.CreateNewId();
      else if (m_Type == "Formation")
      {
        // An underscore in the patch name selects a generic formation; any other name gets a
        // specific formation.
        if (m_Name.Contains("_"))
          m_NewObject = FifaEnvironment.Formations.CreateNewGenericFormation();
        else
          m_NewObject = FifaEnvironment.Formations.CreateNewSpecificFormation();
      }
      else if (m_Type == "Sponsor")
        m_NewObject = FifaEnvironment.Sponsors.CreateNewId();
      else if (m_Type == "Tournament")
        m_NewObject = FifaEnvironment.Tournaments.AddNewTournament();
      else if (m_Type == "Ball")
        m_NewObject = FifaEnvironment.Balls.CreateNewId();
      else if (m_Type == "Adboard")
        m_NewObject = FifaEnvironment.Adboards.CreateNewId();
      else if (m_Type == "JerseyFont")
        m_NewObject = FifaEnvironment.JerseyFonts.CreateNewId();
      else if (m_Type == "ShortsFont")
        m_NewObject = FifaEnvironment.ShortsFonts.CreateNewId();
      else if (m_Type == "Shoes")
        m_NewObject = FifaEnvironment.Shoes.CreateNewId();
      else if (m_Type == "Net")
        m_NewObject = FifaEnvironment.Nets.CreateNewId();
      else if (m_Type == "Grass")
        m_NewObject = FifaEnvironment.Grasses.CreateNewId();

      // Shows a user message when no object could be created. The return value lets UseNewObject
      // keep the entry on the replaced object.
      if (m_NewObject == null)
        FifaEnvironment.UserMessages.ShowMessage(5043);

      return m_NewObject != null;
    }

    /// <summary>
    /// With useDefault false, searches the current data for a match: by name and patch id for data
    /// types, or by patch id alone for asset types. The result, possibly null, overwrites
    /// m_ReplacedObject. With useDefault true, the search is skipped, and only a still-null
    /// replaced object is filled with item 0 of the collection, if the collection is not empty.
    /// </summary>
    public bool AssignReplacedObject(bool useDefault)
    {
      if (m_Type == "Player")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.Players.FitPlayer(m_Name, m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.Players.Count > 0)
            m_ReplacedObject = FifaEnvironment.Players[0];
        }
      }
      else if (m_Type == "Team")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.Teams.FitTeam(m_Name, m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.Teams.Count > 0)
            m_ReplacedObject = FifaEnvironment.Teams[0];
        }
      }
      else if (m_Type == "League")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.Leagues.FitLeague(m_Name, m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.Leagues.Count > 0)
            m_ReplacedObject = FifaEnvironment.Leagues[0];
        }
      }
      else if (m_Type == "Country")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.Countries.FitCountry(m_Name, m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.Countries.Count > 0)
            m_ReplacedObject = FifaEnvironment.Countries[0];
        }
      }
      else if (m_Type == "Stadium")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.Stadiums.FitStadium(m_Name, m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.Stadiums.Count > 0)
            m_ReplacedObject = FifaEnvironment.Stadiums[0];
        }
      }
      else if (m_Type == "Referee")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.Referees.FitReferee(m_Name, m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.Referees.Count > 0)
            m_ReplacedObject = FifaEnvironment.Referees[0];
        }
      }
      else if (m_Type == "Formation")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.Formations.FitFormation(m_Name, m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.Formations.Count > 0)
            m_ReplacedObject = FifaEnvironment.Formations[0];
        }
      }
      else if (m_Type == "Sponsor")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.Sponsors.FitSponsor(m_Name, m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.Sponsors.Count > 0)
            m_ReplacedObject = FifaEnvironment.Sponsors[0];
        }
      }
      else if (m_Type == "Tournament")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.Tournaments.FitTournament(m_Name, m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.Tournaments.Count > 0)
            m_ReplacedObject = FifaEnvironment.Tournaments[0];
        }
      }
      else if (m_Type == "Ball")
      {
        // Asset types from here on match by patch id only; the patch name plays no part.
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.Balls.SearchId(m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.Balls.Count > 0)
            m_ReplacedObject = FifaEnvironment.Balls[0];
        }
      }
      else if (m_Type == "Adboard")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.Adboards.SearchId(m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.Adboards.Count > 0)
            m_ReplacedObject = FifaEnvironment.Adboards[0];
        }
      }
      else if (m_Type == "JerseyFont")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.JerseyFonts.SearchId(m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.JerseyFonts.Count > 0)
            m_ReplacedObject = FifaEnvironment.JerseyFonts[0];
        }
      }
      else if (m_Type == "ShortsFont")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.ShortsFonts.SearchId(m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.ShortsFonts.Count > 0)
            m_ReplacedObject = FifaEnvironment.ShortsFonts[0];
        }
      }
      else if (m_Type == "Shoes")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.Shoes.SearchId(m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.Shoes.Count > 0)
            m_ReplacedObject = FifaEnvironment.Shoes[0];
        }
      }
      else if (m_Type == "Net")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.Nets.SearchId(m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.Nets.Count > 0)
            m_ReplacedObject = FifaEnvironment.Nets[0];
        }
      }
      else if (m_Type == "Grass")
      {
        if (!useDefault)
          m_ReplacedObject = FifaEnvironment.Grasses.SearchId(m_Id);
        if (m_ReplacedObject == null)
        {
          if (useDefault && FifaEnvironment.Grasses.Count > 0)
            m_ReplacedObject = FifaEnvironment.Grasses[0];
        }
      }
      // Returns true when a replaced object is now set, whichever branch supplied it.
      return m_ReplacedObject != null;
    }

    /// <summary>
    /// Makes the first mapping of an entry. Example: a Team whose FitTeam finds a match is bound to
    /// that team with m_IsNew false. When no match is found, m_IsNew becomes true and a new team is
    /// created.
    /// </summary>
    public void AssignObject()
    {
      if (AssignReplacedObject(false))
        m_IsNew = false;
      else
      {
        m_IsNew = true;
        // If creation fails here, m_IsNew stays true with no object, which GetColor reports as
        // gray and Import skips.
        AssignNewObject();
      }
      AssignImportId();
    }

    /// <summary>
    /// Copies the Id of the object in use into m_ImportId and returns it. Each type casts to its
    /// own class to read Id. When the object in use is null, or the type is not listed, the earlier
    /// value is kept.
    /// </summary>
    public int AssignImportId()
    {
      if (m_Type == "Player")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((Player)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((Player)m_ReplacedObject).Id;
      }
      else if (m_Type == "Team")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((Team)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((Team)m_ReplacedObject).Id;
      }
      else if (m_Type == "League")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((League)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((League)m_ReplacedObject).Id;
      }
      else if (m_Type == "Country")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((Country)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((Country)m_ReplacedObject).Id;
      }
      else if (m_Type == "Stadium")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((Stadium)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((Stadium)m_ReplacedObject).Id;
      }
      else if (m_Type == "Referee")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((Referee)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((Referee)m_ReplacedObject).Id;
      }
      else if (m_Type == "Formation")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((Formation)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((Formation)m_ReplacedObject).Id;
      }
      else if (m_Type == "Sponsor")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((Sponsor)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((Sponsor)m_ReplacedObject).Id;
      }
      else if (m_Type == "Tournament")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((Tournament)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((Tournament)m_ReplacedObject).Id;
      }
      else if (m_Type == "Ball")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((Ball)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((Ball)m_ReplacedObject).Id;
      }
      else if (m_Type == "Adboard")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((Adboard)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((Adboard)m_ReplacedObject).Id;
      }
      else if (m_Type == "JerseyFont")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((JerseyFont)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((JerseyFont)m_ReplacedObject).Id;
      }
      else if (m_Type == "ShortsFont")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((ShortsFont)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((ShortsFont)m_ReplacedObject).Id;
      }
      else if (m_Type == "Shoes")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((Shoes)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((Shoes)m_ReplacedObject).Id;
      }
      else if (m_Type == "Net")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((Net)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((Net)m_ReplacedObject).Id;
      }
      else if (m_Type == "Grass")
      {
        if (m_IsNew && m_NewObject != null)
          m_ImportId = ((Grass)m_NewObject).Id;
        if (!m_IsNew && m_ReplacedObject != null)
          m_ImportId = ((Grass)m_ReplacedObject).Id;
      }
      return m_ImportId;
    }

    /// <summary>
    /// Returns the object that imports write into; it can be null when the chosen side was never
    /// filled.
    /// </summary>
    public object GetUsedObject()
    {
      if (!m_IsNew)
        return m_ReplacedObject;
      else
        return m_NewObject;
    }

    /// <summary>
    /// Releases a created object that the entry no longer uses, so its id does not stay reserved.
    /// </summary>
    public void RemoveNewObjectIfUnused()
    {
      if (!m_IsNew && m_NewObject != null)
        RemoveNewObject();
    }

    /// <summary>
    /// Calls GetType on the object in use, so an object must be assigned on the chosen side before
    /// this is called.
    /// </summary>
    public string GetObjectType()
    {
      if (!m_IsNew)
        return m_ReplacedObject.GetType().Name;
      else
        return m_NewObject.GetType().Name;
    }

    /// <summary>
    /// Sends the entry to the importer for its type. Data types read the patch and language
    /// datasets; asset types only look for files in the loader's temporary folder.
    /// </summary>
    public void Import(DataSet fifa, DataSet lang)
    {
      if (m_Type == "Player")
        ImportPlayer(fifa, lang);
      else if (m_Type == "Team")
        ImportTeam(fifa, lang);
      else if (m_Type == "League")
        ImportLeague(fifa, lang);
      else if (m_Type == "Country")
        ImportCountry(fifa, lang);
      else if (m_Type == "Stadium")
        ImportStadium(fifa, lang);
      else if (m_Type == "Referee")
        ImportReferee(fifa, lang);
      else if (m_Type == "Formation")
        ImportFormation(fifa, lang);
      else if (m_Type == "Sponsor")
        ImportSponsor(fifa, lang);
      else if (m_Type == "Tournament")
      {
        // CreateTournamentList returns null when the rtsg or team_lookup table is missing;
        // ImportTournament then does nothing.
        if (m_TournamentList == null)
          m_TournamentList = CreateTournamentList(fifa, lang);
        // Runs even when the list could not be built; ImportTournament returns at once in that
        // case.
        ImportTournament();
      }
      else if (m_Type == "Ball")
        ImportBall();
      else if (m_Type == "Adboard")
        ImportAdboard();
      else if (m_Type == "JerseyFont")
        ImportJerseyFont();
      else if (m_Type == "ShortsFont")
        ImportShortsFont();
      else if (m_Type == "Shoes")
        ImportShoes();
      else if (m_Type == "Net")
        ImportNet();
      else if (m_Type == "Grass")
        ImportGrass();
    }

    /// <summary>
    /// Copies the patch's stadium row onto the stadium in use, then the preview, background,
    /// texture, covmap, model and other files chosen on the loader form, for configurations 0 to 5.
    /// </summary>
    private void ImportStadium(DataSet fifa, DataSet lang)
    {
      Stadium stadium = (Stadium)GetUsedObject();
      if (stadium == null)
        return;

      DataTable dt;
      DataTable dt08 = null;
      DataRow dr08 = null;
	  
      dt = fifa.Tables["stadiums"];

      // FIFA07 patches are mapped onto a FIFA08 template read from the launch folder, so the row
      // has the columns the FIFA08 record descriptor expects.
      if (fifa.DataSetName == "FIFA07")
      {
        DataSet fifa08 = new DataSet("FIFA08");
        fifa08.ReadXml(FifaEnvironment.LaunchDir + "\\Templates\\fifa08.xml");
        dt08 = fifa08.Tables["stadiums"];
      }
      
      if (dt != null && MainForm.m_PatchLoaderForm.checkStadiumDatabase.Checked)
      {
        // Converts the patch's language table, if any, so the stadium name comes from the patch
        // instead of the current data.
        DataTable dtlanguage = lang.Tables["language"];
        Table language = null;
        if (dtlanguage != null)
        {
          language = new Table(FifaEnvironment.LangDb.TableDescriptor[TI.lang]);
          language.ConvertFromDataTable(dtlanguage);
        }
        foreach (DataRow row in dt.Rows)
        {
          DataRow newRow = row;
          Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.stadiums]);
          if (fifa.DataSetName == "FIFA07")
          {
            // The same template row 0 is passed for every patch row. ConvertFrom07 overwrites it
            // each time, and the result is converted into a record on the next step, before the
            // next row overwrites it again.
            dr08 = dt08.Rows[0];
            newRow = ConvertFrom07(row, dr08);
          }
          record.ConvertFromDataRow(newRow);
          // Only the row whose first key equals the patch id is loaded; the loop ends there, so a
          // later duplicate key is ignored.
          if (record.KeyField[0] == m_Id)
          {
            stadium.Load(record);
            // The home team id from the patch is turned into the id of the team chosen for it,
            // before LinkTeam resolves it against the current teams.
            stadium.m_hometeamid = MainForm.m_PatchLoaderForm.CrossReference("Team", stadium.m_hometeamid);
            stadium.LinkTeam(FifaEnvironment.Teams);
            // The net colour is remapped through the Net entries in the same way.
            stadium.m_netcolor = MainForm.m_PatchLoaderForm.CrossReference("Net", stadium.m_netcolor);
            // The name is taken from the patch's language data when present, otherwise from the
            // current language table by the patch id.
            if (language != null)
              stadium.m_LocalName = new Language(language).GetStadiumName(m_Id);
            else
              stadium.m_LocalName = FifaEnvironment.Language.GetStadiumName(m_Id);
            break;
          }
        }
      }
      
      if (MainForm.m_PatchLoaderForm.checkStadiumPreview.Checked)
      {
        // Preview file names are built from the patch id and looked up in the temporary folder
        // with a .fsh extension; missing configurations are skipped.
        for (int cfg = 0; cfg <= 5; cfg++)
        {
          string str = Stadium.PreviewBaseFileName(m_Id, cfg);
          str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str) + ".fsh";
          if (File.Exists(str))
          {
            Fsh preview = new Fsh(str);
            stadium.SetPreview(preview, cfg);
          }
        }
      }

      if (MainForm.m_PatchLoaderForm.checkStadiumBackground.Checked)
      {
        for (int cfg = 0; cfg <= 5; cfg++)
        {
          string str = Stadium.BackgroundBaseFileName(m_Id, cfg);
          str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str) + ".fsh";
          if (File.Exists(str))
          {
            Fsh preview = new Fsh(str);
            stadium.SetBackground(preview, cfg);
          }
        }
      }

      // Textures, covmaps and models are each looked up per configuration 0 to 5, and only files
      // present in the temporary folder are applied.
      if (MainForm.m_PatchLoaderForm.checkStadiumModel.Checked)
      {
        string str;

        for (int cfg = 0; cfg <= 5; cfg++)
        {
          str = Stadium.GetTextureName(m_Id, cfg);
          str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
          if (File.Exists(str))
          {
            Fsh texture = new Fsh(str);
            stadium.SetTexture(texture, cfg);
          }
        }
        for (int cfg = 0; cfg <= 5; cfg++)
        {
          str = Stadium.GetCovmapName(m_Id, cfg);
          // A null covmap name for a configuration means there is nothing to look up for it.
          if (str != null)
          {
            str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
            if (File.Exists(str))
            {
              Fsh covmap = new Fsh(str);
              stadium.SetCovmap(covmap, cfg);
            }
          }
        }
        // Model files are tried for every value from 713 to 720 combined with every configuration,
        // so up to 48 file names are checked.
        for (int model = 713; model <= 720; model++)
          for (int cfg = 0; cfg <= 5; cfg++)
          {
            str = Stadium.GetModelName(m_Id, model, cfg);
            str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
            if (File.Exists(str))
              stadium.SetModel(str, model, cfg);
          }
      }

      // Tag, eff, sle and coll files are found under the patch id's name but stored in zdata under
      // the name built from the stadium in use, whose id can differ from the patch id.
      if (MainForm.m_PatchLoaderForm.checkStadiumOthers.Checked)
      {
        for (int cfg = 0; cfg <= 5; cfg++)
        {
          string str = Stadium.TagFileName(m_Id, cfg);
          str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
          string newStr = stadium.TagFileName(cfg);
          if (File.Exists(str))
            FifaEnvironment.ImportFileIntoZdataAs(str, newStr, false, true);
          
          str = Stadium.EffFileName(m_Id, cfg);
          str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
          newStr = stadium.EffFileName(cfg);
          if (File.Exists(str))
            FifaEnvironment.ImportFileIntoZdataAs(str, newStr, false, true);
          
          str = Stadium.SleFileName(m_Id, cfg);
          str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
          newStr = stadium.SleFileName(cfg);
          if (File.Exists(str))
            FifaEnvironment.ImportFileIntoZdataAs(str, newStr, false, true);
          
          str = Stadium.CollFileName(m_Id, cfg);
          str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
          newStr = stadium.CollFileName(cfg);
          if (File.Exists(str))
            FifaEnvironment.ImportFileIntoZdataAs(str, newStr, false, true);         
        }
      }
    }

    /// <summary>
    /// Finds the patch row for this player, loads it, and remaps shoes, nationality and the
    /// would-sign-for teams. It then takes the jersey name, head model, face and hair textures and
    /// photo when those options are checked.
    /// </summary>
    private void ImportPlayer(DataSet fifa, DataSet lang)
    {
      Player player = (Player)GetUsedObject();
      if (player == null)
        return;

      DataTable dtplayers = fifa.Tables["players"];
      DataTable dtjerseynames = fifa.Tables["jerseynames"];
      DataSet fifa08 = null;
      DataTable dt08 = null;

      if (fifa.DataSetName == "FIFA07")
      {
        fifa08 = new DataSet("FIFA08");
        fifa08.ReadXml(FifaEnvironment.LaunchDir + "\\Templates\\fifa08.xml");
        dt08 = fifa08.Tables["players"];
      }

      if (dtplayers != null && MainForm.m_PatchLoaderForm.checkPlayerDatabase.Checked)
      {
        // The search starts at the row where the previous player was found and wraps around.
        // Example: with 100 rows and s_PlayerCount 40, rows 40 to 99 are checked, then 0 to 39.
        // When consecutive calls ask for consecutive rows, each one matches on its first step.
        int i = s_PlayerCount;
        for (int p = 0; p < dtplayers.Rows.Count; p++)
        {
          // Reads row i, not row p; p only counts the steps, so each row is visited at most once
          // per call.
          DataRow row = dtplayers.Rows[i];
          DataRow newRow = row;
          Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.players]);
          if (fifa.DataSetName == "FIFA07")
          {
            // As in ImportStadium, the single template row is overwritten for each converted row.
            DataRow dr08 = dt08.Rows[0];
            newRow = ConvertPlayerFrom07(row, dr08);
          }
          record.ConvertFromDataRow(newRow);
          if (record.KeyField[0] == m_Id)
          {
            // Remembers the matching row so the next player's search starts here.
            s_PlayerCount = i;
            player.Load(record);
            // Shoe colour, nationality and the two would-sign-for teams are read from fixed field
            // positions of the patch record and remapped to the ids chosen for those entries.
            player.m_shoecolor = MainForm.m_PatchLoaderForm.CrossReference("Shoes", record.IntField[14]);
            player.m_nationality = MainForm.m_PatchLoaderForm.CrossReference("Country", record.IntField[83]);
            player.SearchCountry();
            player.m_wouldsignfor = MainForm.m_PatchLoaderForm.CrossReference("Team", record.IntField[87]);
            player.m_wouldnotsignfor = MainForm.m_PatchLoaderForm.CrossReference("Team", record.IntField[88]);
            player.SearchWouldTeams();
            // Without a jerseynames table, the jersey name is left as the record gave it.
            if (dtjerseynames == null)
              break;
            foreach (DataRow jrow in dtjerseynames.Rows)
            {
              Record jRecord = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.jerseynames]);
              jRecord.ConvertFromDataRow(jrow);
              // The jersey name comes from the first jerseynames row keyed by the patch player id.
              if (jRecord.KeyField[0] == m_Id)
              {
                player.m_jerseyname = jRecord.StringField[0];
                break;
              }
            }
            break;
          }
          i++;
          // Wraps the index back to row 0 after the last row, keeping the circular search within
          // the table.
          if (i == dtplayers.Rows.Count)
            i = 0;
        }
      }

      // Each head file is named from the patch id and applied only if it exists in the temporary
      // folder; the face and hair files are wrapped as Fsh, while the head model is passed as a
      // path.
      if (MainForm.m_PatchLoaderForm.checkPlayerHead.Checked)
      {
        string str = Player.SpecificHeadModelFileName(m_Id);
        str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
        if (File.Exists(str))
          player.SetHeadModel(str);

        str = Player.SpecificFaceTextureFileName(m_Id);
        str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
        if (File.Exists(str))
        {
          Fsh facetexture = new Fsh(str);
          player.SetFaceTexture(facetexture);
        }

        str = Player.SpecificHairTextureFileName(m_Id);
        str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
        if (File.Exists(str))
        {
          Fsh hairtexture = new Fsh(str);
          player.SetHairTexture(hairtexture);
        }
      }

      // The photo is looked up with a .fsh extension added to the base file name.
      if (MainForm.m_PatchLoaderForm.checkPlayerMiniface.Checked)
      {
        string str = Player.SpecificPhotoBaseFileName(m_Id);
        str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str) + ".fsh";
        if (File.Exists(str))
        {
          Fsh photo = new Fsh(str);
          player.SetPhoto(photo);
        }
      }
    }

    /// <summary>
    /// Copies every column of a FIFA07 row by name into the FIFA08 template row and returns that
    /// same template row. Every 07 column must exist in the template, since the DataRow indexer
    /// throws for an unknown column name. Columns found only in FIFA08 keep the template's values.
    /// </summary>
    private DataRow ConvertFrom07(DataRow row07, DataRow row08)
    {
      for (int i = 0; i < row07.ItemArray.Length; i++)
      {
        string Column = row07.Table.Columns[i].ColumnName;
        row08[Column] = row07[i];
      }
      return row08;
    }

    /// <summary>
    /// FIFA07 rows have no head type of their own, so it is filled from the face type.
    /// </summary>
    private DataRow ConvertPlayerFrom07(DataRow row07, DataRow row08)
    {
      DataRow newRow = ConvertFrom07(row07, row08);
      newRow["headtypeid"] = newRow["facetypeid"];
      return newRow;
    }

    /// <summary>
    /// Fills the per-player offsets from the centre of the role in each of the 11 positions.
    /// Example: if position3 holds a role whose centre is (40, 60), offset3x becomes "40" and
    /// offset3y becomes "60".
    /// </summary>
    private DataRow ConvertFormationFrom07(DataRow row07, DataRow row08)
    {
      DataRow newRow = ConvertFrom07(row07, row08);
      for (int i = 1; i <= 11; i++)
      {
        int Position = Convert.ToInt32(newRow["position" + i.ToString()]);
        // Casts the role looked up by the position value without a null check, so every position
        // value must resolve to a role.
        Role role = (Role)FifaEnvironment.Roles[Position];        
        Point loc = role.GetCenter();
        newRow["offset" + i.ToString() + "x"] = loc.X.ToString();
        newRow["offset" + i.ToString() + "y"] = loc.Y.ToString();
      }
      return newRow;
    }

    /// <summary>
    /// Rebuilds the team in use from the patch. With the database option checked, the tables run in
    /// a fixed order: international_ids, teams, teamplayerlinks, teamwrite, team_country, teamkits,
    /// then language names. The kit textures, minikits, flags and logos chosen on the form follow.
    /// Ids are remapped with CrossReference before each Link call resolves them.
    /// </summary>
    private void ImportTeam(DataSet fifa, DataSet lang)
    {
      Team team = (Team)GetUsedObject();
      if (team == null)
        return;

      DataTable dtteams = fifa.Tables["teams"];
      DataTable dtteamwrite = fifa.Tables["teamwrite"];
      DataTable dtteamplayerlinks = fifa.Tables["teamplayerlinks"];
      DataTable dtteamkits = fifa.Tables["teamkits"];
      DataTable dtteamcountry = fifa.Tables["team_country"];
      DataTable dtinteam_country = fifa.Tables["international_ids"];
      // The language table is converted once and used after the database tables for the three team
      // names.
      DataTable dtlanguage = lang.Tables["language"];
      Table language = null;
      if (dtlanguage != null)
      {
        language = new Table(FifaEnvironment.LangDb.TableDescriptor[TI.lang]);
        language.ConvertFromDataTable(dtlanguage);
      }

      DataSet fifa08 = null;
      DataTable dtteams08 = null;
      DataTable dtteamwrite08 = null;

      // FIFA07 patches need two template tables, because both teams and teamwrite rows are
      // converted.
      if (fifa.DataSetName == "FIFA07")
      {
        fifa08 = new DataSet("FIFA08");
        fifa08.ReadXml(FifaEnvironment.LaunchDir + "\\Templates\\fifa08.xml");
        dtteams08 = fifa08.Tables["teams"];
        dtteamwrite08 = fifa08.Tables["teamwrite"];
      }

      if (MainForm.m_PatchLoaderForm.checkTeamDatabase.Checked)
      {
        // A match in international_ids sets the country from its first int field. The team_country
        // table, read later, overwrites it when it also has a row for this team.
        if (dtinteam_country != null)
        {
          foreach (DataRow row in dtinteam_country.Rows)
          {
            Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.international_ids]);
            record.ConvertFromDataRow(row);
            if (record.KeyField[0] == m_Id)
            {
              team.m_country_id = MainForm.m_PatchLoaderForm.CrossReference("Country", record.IntField[0]);
              team.LinkCountry(FifaEnvironment.Countries);
              break;
            }
          }
        }

        if (dtteams != null)
        {
          foreach (DataRow row in dtteams.Rows)
          {
            DataRow newRow = row;
            Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.teams]);
            if (fifa.DataSetName == "FIFA07")
            {
              DataRow dr08 = dtteams08.Rows[0];
              newRow = ConvertFrom07(row, dr08);
            }
            record.ConvertFromDataRow(newRow);
            if (record.KeyField[0] == m_Id)
            {
              team.Load(record);
              // Ball, adboard, rival team, the three scouting countries and the two stadiums each
              // come from a fixed field position, and are remapped before the matching Link call.
              team.m_balltype = MainForm.m_PatchLoaderForm.CrossReference("Ball", record.IntField[1]);
              team.m_adboardid = MainForm.m_PatchLoaderForm.CrossReference("Adboard", record.IntField[2]);
              team.m_opponent = MainForm.m_PatchLoaderForm.CrossReference("Team", record.IntField[7]);
              team.LinkTeam(FifaEnvironment.Teams);
              team.m_signsyouthplayersfrom = MainForm.m_PatchLoaderForm.CrossReference("Country", record.IntField[11]);
              team.m_signsplayersfromprimary = MainForm.m_PatchLoaderForm.CrossReference("Country", record.IntField[12]);
              team.m_signsplayersfromsecondary = MainForm.m_PatchLoaderForm.CrossReference("Country", record.IntField[13]);
              team.LinkCountry(FifaEnvironment.Countries);
              team.m_stadiumid = MainForm.m_PatchLoaderForm.CrossReference("Stadium", record.IntField[3]);
              team.m_trainingstadiumid = MainForm.m_PatchLoaderForm.CrossReference("Stadium", record.IntField[5]);
              team.LinkStadium(FifaEnvironment.Stadiums);
              break;
            }
          }
        }

        // The roster is cleared and refilled from every link row keyed by this team. Players whose
        // remapped id is not found in the current data are left out.
        if (dtteamplayerlinks != null && MainForm.m_PatchLoaderForm.checkTeamLinkedPlayers.Checked)
        {
          team.m_Roster.Clear();
          foreach (DataRow row in dtteamplayerlinks.Rows)
          {
            Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.teamplayerlinks]);
            record.ConvertFromDataRow(row);
            if (record.KeyField[0] == m_Id)
            {
              int playerId = record.KeyField[1];
              playerId = MainForm.m_PatchLoaderForm.CrossReference("Player", playerId);
              Player player = (Player)FifaEnvironment.Players.SearchId(playerId);
              if (player != null)
              {
                // The player is bound to the team before the roster entry is built from the link
                // record.
                player.PlayFor(team);
                TeamPlayer teamPlayer = new TeamPlayer(record, player, team);
                if (teamPlayer != null)
                  team.m_Roster.Add(teamPlayer);
              }
            }
          }
        }

        if (dtteamwrite != null)
        {
          foreach (DataRow row in dtteamwrite.Rows)
          {
            DataRow newRow = row;
            Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.teamwrite]);
            if (fifa.DataSetName == "FIFA07")
            {
              DataRow dr08 = dtteamwrite08.Rows[0];
              newRow = ConvertFrom07(row, dr08);
            }
            record.ConvertFromDataRow(newRow);
            if (record.KeyField[0] == m_Id)
            {
              team.FillFromTeamwrite(record);
              // The formation id is remapped first and also kept as the default formation.
              team.m_formationid = MainForm.m_PatchLoaderForm.CrossReference("Formation", record.IntField[2]);

              team.m_defaultformationid = team.m_formationid;
              // For FIFA07 data the remapped id is then converted through ConvertFormationTo08,
              // and both fields take the result.
              if (fifa.DataSetName == "FIFA07") // Convert from 07 to 08 formation indexes
              {
                team.m_defaultformationid = ConvertFormationTo08(team.m_formationid);
                team.m_formationid = team.m_defaultformationid;
              }

              team.LinkFormation(FifaEnvironment.Formations);
              // Captain and set-piece takers come from fields 9 to 13 and are remapped through the
              // Player entries before LinkPlayer.
              team.m_captain = MainForm.m_PatchLoaderForm.CrossReference("Player", record.IntField[9]);
              team.m_penaltytakerid = MainForm.m_PatchLoaderForm.CrossReference("Player", record.IntField[10]);
              team.m_kicktakerid = MainForm.m_PatchLoaderForm.CrossReference("Player", record.IntField[11]);
              team.m_leftcornerkicktakerid = MainForm.m_PatchLoaderForm.CrossReference("Player", record.IntField[12]);
              team.m_rightcornerkicktakerid = MainForm.m_PatchLoaderForm.CrossReference("Player", record.IntField[13]);
              team.LinkPlayer(FifaEnvironment.Players);
              break;
            }
          }
        }

        if (dtteamcountry != null)
        {
          foreach (DataRow row in dtteamcountry.Rows)
          {
            Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.team_country]);
            record.ConvertFromDataRow(row);
            if (record.KeyField[0] == m_Id)
            {
              team.m_country_id = MainForm.m_PatchLoaderForm.CrossReference("Country", record.IntField[0]);
              team.LinkCountry(FifaEnvironment.Countries);
              break;
            }
          }
        }


        // For each kit row of this team, the kit with the same variation is removed from the
        // team's list and the global list, and a fresh kit is inserted into both. Only after that
        // is it loaded from the record.
        if (dtteamkits != null && MainForm.m_PatchLoaderForm.checkTeamKits.Checked)
        {
          foreach (DataRow row in dtteamkits.Rows)
          {
            Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.teamkits]);
            record.ConvertFromDataRow(row);
            if (record.KeyField[0] == m_Id)
            {
              // The second key of a teamkits row is the kit variation.
              int variation = record.KeyField[1];

              Kit kit = new Kit(team.Id, variation);

              team.m_KitList.RemoveId(Kit.KitId(team.Id, variation));
              FifaEnvironment.Kits.RemoveId(Kit.KitId(team.Id, variation));
              team.m_KitList.InsertId(kit);
              FifaEnvironment.Kits.InsertId(kit);

              kit.LoadFromTeamkit(record);

              // The number colour ids loaded from the record are remapped through the JerseyFont
              // and ShortsFont entries.
              kit.m_jerseynumbercolorid = MainForm.m_PatchLoaderForm.CrossReference("JerseyFont", kit.m_jerseynumbercolorid);
              kit.m_shortsnumbercolorid = MainForm.m_PatchLoaderForm.CrossReference("ShortsFont", kit.m_shortsnumbercolorid);

            }
          }
        }

        if (language != null)
        {
          Language lang2 = new Language(language);
          // All three names are read by the patch id from the patch's own language table.
          team.m_FullName = lang2.GetTeamString(m_Id, Language.ETeamStringType.tsFullName);
          team.m_ShortName = lang2.GetTeamString(m_Id, Language.ETeamStringType.tsShortName);
          team.m_Name = lang2.GetTeamString(m_Id, Language.ETeamStringType.tsTeamName);
        }
      }

      // Kit textures are read only from FIFA08 patches, for variations 0 to 2. Other datasets skip
      // them and show a message once per load.
      if (fifa.DataSetName == "FIFA08")
      {
        if (MainForm.m_PatchLoaderForm.checkTeamKits.Checked)
        {
          for (int kitVariation = 0; kitVariation < 3; kitVariation++)
          {
            string str = Kit.KitTextureFileName(m_Id, kitVariation);
            str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
            if (File.Exists(str))
            {
              Fsh kitTexture = new Fsh(str);
              Kit kit = team.m_KitList.GetKit(team.Id, kitVariation);
              // When the team has no kit for a variation, a new Kit object is built to carry the
              // texture.
              if (kit == null)
                kit = new Kit(team.Id, kitVariation);
              kit.SetKitTexture(kitTexture);
            }
          }
        }
      }
      else if (s_ShowKitWarningMessage)
      {
        s_ShowKitWarningMessage = false;
        FifaEnvironment.UserMessages.ShowMessage(1017);
      }
      
      // Minikits are only applied to kits the team already has; files for missing variations are
      // ignored.
      if (MainForm.m_PatchLoaderForm.checkTeamMinikits.Checked)
      {
        for (int kitVariation = 0; kitVariation < 3; kitVariation++)
        {
          string str = Kit.MiniKitBaseFileName(m_Id, kitVariation);
          str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str) + ".fsh";
          if (File.Exists(str))
          {
            Fsh minikit = new Fsh(str);
            Kit kit = team.m_KitList.GetKit(team.Id, kitVariation);
            if (kit != null)
              kit.SetMiniKit(minikit);
          }
        }
      }

      if (MainForm.m_PatchLoaderForm.checkTeamFlags.Checked)
      {
        string str = Team.FlagsFileName(m_Id);
        str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
        if (File.Exists(str))
        {
          Fsh flags = new Fsh(str);
          team.SetFlags(flags);
        }
      }

      if (MainForm.m_PatchLoaderForm.checkTeamGameLogo.Checked)
      {
        string str = Team.GameLogoFileName(m_Id);
        str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
        if (File.Exists(str))
        {
          Fsh gamelogo = new Fsh(str);
          team.SetGameLogo(gamelogo);
        }
      }

      if (MainForm.m_PatchLoaderForm.checkTeamGuiLogo.Checked)
      {
        string str = Team.GuiLogoBaseFileName(m_Id);
        str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str) + ".fsh";
        if (File.Exists(str))
        {
          Fsh guilogo = new Fsh(str);
          team.SetGuiLogo(guilogo);
        }
      }

      if (MainForm.m_PatchLoaderForm.checkTeamGuiBanner.Checked)
      {
        string str = Team.GuiBannerBaseFileName(m_Id);
        str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str) + ".fsh";
        if (File.Exists(str))
        {
          Fsh guibanner = new Fsh(str);
          team.SetGuiBanner(guibanner);
        }
      }
    }

    /// <summary>
    /// Maps a FIFA07 formation id to the current data. Example: 5 gives table entry 809, which is
    /// returned if a formation with id 809 exists. An id above 20, or a table id that is not found,
    /// falls back to GetGenericNewId.
    /// </summary>
    public int ConvertFormationTo08(int id07)
    {
      if (id07 <= 20)
      {
        int id08 = c_FormationSwitchTable[id07];
        if (FifaEnvironment.Formations.SearchId(id08) != null)
          return id08;
      }
      return FifaEnvironment.Formations.GetGenericNewId();
    }

    /// <summary>
    /// Loads the league row and its language strings, replaces the playing teams from
    /// leagueteamlinks, then applies the logo and banner files when checked.
    /// </summary>
    private void ImportLeague(DataSet fifa, DataSet lang)
    {
      League league = (League)GetUsedObject();
      if (league == null)
        return;

      DataTable dtleagues = fifa.Tables["leagues"];
      DataTable dtleagueteamlinks = fifa.Tables["leagueteamlinks"];
      DataTable dtlanguage = lang.Tables["language"];
      Table language = null;
      if (dtlanguage != null)
      {
        language = new Table(FifaEnvironment.LangDb.TableDescriptor[TI.lang]);
        language.ConvertFromDataTable(dtlanguage);
      }

      if (MainForm.m_PatchLoaderForm.checkLeagueDatabase.Checked)
      {
        if (dtleagues != null)
        {
          foreach (DataRow row in dtleagues.Rows)
          {
            Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.leagues]);
            record.ConvertFromDataRow(row);
            if (record.KeyField[0] == m_Id)
            {
              league.Load(record);
              league.m_countryid = MainForm.m_PatchLoaderForm.CrossReference("Country", record.IntField[1]);
              league.LinkCountry(FifaEnvironment.Countries);
              // Without a patch language table, the league keeps whatever names Load gave it.
              if (language == null)
                break;
              Language lang2 = new Language(language);
              league.m_ShortName = lang2.GetTournamentString(m_Id, Language.ETournamentStringType.tournsShortName);
              league.m_LongName = lang2.GetTournamentString(m_Id, Language.ETournamentStringType.tournsLongName);
              league.m_AreaName = lang2.GetTournamentString(m_Id, Language.ETournamentStringType.tournsAreaName);
              league.m_CountryName = lang2.GetTournamentString(m_Id, Language.ETournamentStringType.tournsCountryName);
              break;
            }
          }
        }

        if (dtleagueteamlinks != null && MainForm.m_PatchLoaderForm.checkLeagueLinkedTeams.Checked)
        {
          // The team list is emptied before refilling, so teams from the replaced league do not
          // remain. Teams whose remapped id is missing from the current data are skipped.
          league.m_PlayingTeams.Clear();
          foreach (DataRow row in dtleagueteamlinks.Rows)
          {
            Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.leagueteamlinks]);
            record.ConvertFromDataRow(row);
            if (record.KeyField[0] == m_Id)
            {
              int teamId = record.KeyField[1];
              teamId = MainForm.m_PatchLoaderForm.CrossReference("Team", teamId);
              Team team = (Team)FifaEnvironment.Teams.SearchId(teamId);
              if (team != null)
                league.m_PlayingTeams.InsertId(team);
            }
          }
        }
      }

      if (MainForm.m_PatchLoaderForm.checkLeagueLogo.Checked)
      {
        string str = League.LogoBaseFileName(m_Id);
        str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str) + ".fsh";
        if (File.Exists(str))
        {
          Fsh logo = new Fsh(str);
          league.SetLogo(logo);
        }
      }

      if (MainForm.m_PatchLoaderForm.checkLeagueBanner.Checked)
      {
        string str = League.BannerBaseFileName(m_Id);
        str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str) + ".fsh";
        if (File.Exists(str))
        {
          Fsh banner = new Fsh(str);
          league.SetBanner(banner);
        }
      }
    }

    /// <summary>
    /// Loads the country row, its national team link and language name, then the banner and map
    /// files. By default the banner file names come from the country in use. A matching
    /// international_ids row replaces them with names built from the patch's national team id.
    /// </summary>
    private void ImportCountry(DataSet fifa, DataSet lang)
    {
      Country country = (Country)GetUsedObject();
      if (country == null)
        return;

      DataTable dtcountry = fifa.Tables["country"];
      DataTable dtinteam_country = fifa.Tables["international_ids"];
      DataTable dtlanguage = lang.Tables["language"];
      Table language = null;
      if (dtlanguage != null)
      {
        language = new Table(FifaEnvironment.LangDb.TableDescriptor[TI.lang]);
        language.ConvertFromDataTable(dtlanguage);
      }

      string str1 = country.BannerBaseFileName();
      string str2 = country.BgBannerBaseFileName();
      if (dtcountry != null && MainForm.m_PatchLoaderForm.checkCountryDatabase.Checked)
      {
        foreach (DataRow row in dtcountry.Rows)
        {
          Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.country]);
          record.ConvertFromDataRow(row);
          if (record.KeyField[0] == m_Id)
          {
            country.Load(record);
            if (dtinteam_country == null)
              break;
            foreach (DataRow row2 in dtinteam_country.Rows)
            {
              Record record2 = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.international_ids]);
              record2.ConvertFromDataRow(row2);
              // The country is found by the int field of international_ids, and the national team
              // id is that row's key.
              if (record2.IntField[0] == m_Id)
              {
                country.m_NationalTeamId = record2.KeyField[0];
                // The banner names are built before the team id is remapped, because the patch's
                // files carry the patch team id.
                str1 = Country.BannerBaseFileName(country.m_NationalTeamId);
                str2 = Country.BannerBaseFileName(country.m_NationalTeamId);
                country.m_NationalTeamId = MainForm.m_PatchLoaderForm.CrossReference("Team", country.m_NationalTeamId);
                country.SearchNationalTeam();
                break;
              }
            }
            break;
          }
        }
        if (language != null)
        {
          Language lang2 = new Language(language);
          country.m_LanguageName = lang2.GetCountryName(m_Id);
        }
      }

      // A null name skips that banner; each file is looked up with .fsh added.
      if (MainForm.m_PatchLoaderForm.checkCountryBanners.Checked)
      {
        if (str1 != null)
        {
          string str3 = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str1) + ".fsh";
          if (File.Exists(str3))
          {
            Fsh banner = new Fsh(str3);
            country.SetBanner(banner);
          }
        }
        if (str2 != null)
        {
          string str3 = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str2) + ".fsh";
          if (File.Exists(str3))
          {
            Fsh bgbanner = new Fsh(str3);
            country.SetBgBanner(bgbanner);
          }
        }
      }

      // The map file is named from the patch country id.
      if (MainForm.m_PatchLoaderForm.checkCountryMap.Checked)
      {
        string str = Country.MapBaseFileName(m_Id);
        str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str) + ".fsh";
        if (File.Exists(str))
        {
          Fsh map = new Fsh(str);
          country.SetMap(map);
        }
      }
    }

    /// <summary>
    /// Loads the referee row, the referee kits once per load, and the head files. The head files
    /// are named by head type rather than referee id.
    /// </summary>
    private void ImportReferee(DataSet fifa, DataSet lang)
    {
      Referee referee = (Referee)GetUsedObject();
      if (referee == null)
        return;

      DataTable dtreferees = fifa.Tables["referees"];
      // Defaults to the head type of the referee in use; a matching patch row replaces it with its
      // first int field.
      int headtypeid = referee.m_refereeheadid;

      if (dtreferees != null && MainForm.m_PatchLoaderForm.checkRefereeDatabase.Checked)
      {
        foreach (DataRow row in dtreferees.Rows)
        {
          Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.referees]);
          record.ConvertFromDataRow(row);
          if (record.KeyField[0] == m_Id)
          {
            referee.Load(record);
            headtypeid = record.IntField[0];
            referee.m_nationality = MainForm.m_PatchLoaderForm.CrossReference("Country", record.IntField[2]);
            referee.LinkCountry(FifaEnvironment.Countries);
            break;
          }
        }
      }

      DataTable dtteamkits = fifa.Tables["teamkits"];

      // The flag is cleared before the loop, so later referees skip this block even if the patch
      // has no variation 5 rows.
      if (dtteamkits != null && MainForm.m_PatchLoaderForm.checkRefereeDatabase.Checked && s_RefereeKitNotLoaded)
      {
        s_RefereeKitNotLoaded = false;
        foreach (DataRow row in dtteamkits.Rows)
        {
          Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.teamkits]);
          record.ConvertFromDataRow(row);
          int variation = record.KeyField[1];
          // Only variation 5 rows are taken; they can belong to any team id, and each replaces the
          // referee kit with the same kit id.
          if (variation == 5)
          {
            int teamId = record.KeyField[0];
            Kit kit = new Kit(teamId, variation);

            RefereeList.s_RefereeKits.RemoveId(Kit.KitId(teamId, variation));
            RefereeList.s_RefereeKits.InsertId(kit);

            kit.LoadFromTeamkit(record);

            // The kit texture is found under the name built from the kit itself, which carries the
            // patch team id.
            string str = kit.KitTextureFileName();
            str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
            if (File.Exists(str))
            {
              Fsh kitTexture = new Fsh(str);
              kit.SetKitTexture(kitTexture);
            }
          }
        }
      }

      if (MainForm.m_PatchLoaderForm.checkRefereeHead.Checked)
      {
        string str = Referee.FaceTextureFileName(headtypeid);
        str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
        if (File.Exists(str))
        {
          Fsh facetexture = new Fsh(str);
          referee.SetFaceTexture(facetexture);
        }

        str = Referee.HairTextureFileName(headtypeid);
        str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
        if (File.Exists(str))
        {
          Fsh hairtexture = new Fsh(str);
          referee.SetHairTexture(hairtexture);
        }

        str = Referee.HeadModelFileName(headtypeid);
        str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
        if (File.Exists(str))
          referee.SetHeadModel(str);
      }
    }

    /// <summary>
    /// Loads the formation row matching the patch id, converting FIFA07 rows through their roles
    /// first. There is no option check: it runs whenever the patch has a formations table.
    /// </summary>
    private void ImportFormation(DataSet fifa, DataSet lang)
    {
      Formation formation = (Formation)GetUsedObject();
      if (formation == null)
        return;

      DataTable dtformations = fifa.Tables["formations"];
      DataSet fifa08 = null;
      DataTable dt08 = null;
	  
      if (fifa.DataSetName == "FIFA07")
      {
        fifa08 = new DataSet("FIFA08");
        fifa08.ReadXml(FifaEnvironment.LaunchDir + "\\Templates\\fifa08.xml");
        dt08 = fifa08.Tables["formations"];
      }      

      if (dtformations != null)
      {
        foreach (DataRow row in dtformations.Rows)
        {
          DataRow newRow = row;
          Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.formations]);
          if (fifa.DataSetName == "FIFA07")
          {
            DataRow dr08 = dt08.Rows[0];
            newRow = ConvertFormationFrom07(row, dr08);
          }
          record.ConvertFromDataRow(newRow);
          if (record.KeyField[0] == m_Id)
          {
            formation.Load(record);
            // Sets the id to the import id after Load, whatever Load copied from the record.
            formation.Id = m_ImportId;
            break;
          }
        }
        // Roles are linked even when no row matched, so the formation in use keeps valid role
        // links.
        formation.LinkRoles(FifaEnvironment.Roles);
      }
    }

    /// <summary>
    /// Loads the sponsor row, its name and description, and its logo. The lookups go by ids from
    /// the record: the language strings by fields 1 and 2, the logo file by field 0.
    /// </summary>
    private void ImportSponsor(DataSet fifa, DataSet lang)
    {
      Sponsor sponsor = (Sponsor)GetUsedObject();
      if (sponsor == null)
        return;

      DataTable dtsponsors = fifa.Tables["career_sponsors"];
      if (dtsponsors != null)
      {
        DataTable dtlanguage = lang.Tables["language"];
        Table language = null;
        if (dtlanguage != null)
        {
          language = new Table(FifaEnvironment.LangDb.TableDescriptor[TI.lang]);
          language.ConvertFromDataTable(dtlanguage);
        }
        foreach (DataRow row in dtsponsors.Rows)
        {
          Record record = new Record(FifaEnvironment.FifaDb.TableDescriptor[TI.career_sponsors]);
          record.ConvertFromDataRow(row);
          if (record.KeyField[0] == m_Id)
          {
            sponsor.Load(record);
            // Sets the id to the import id after Load, as for formations.
            sponsor.Id = m_ImportId;
            if (language != null)
            {
              Language lang2 = new Language(language);
              sponsor.m_Name = lang2.GetSponsorName(record.IntField[1]);
              sponsor.m_Description = lang2.GetSponsorDescription(record.IntField[2]);
            }
            // Each early break ends the search once the match is handled, whether or not a logo is
            // applied.
            if (!MainForm.m_PatchLoaderForm.checkSponsorLogo.Checked)
              break;
            string str = Sponsor.LogoBaseFileName(record.IntField[0]);
            str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str) + ".fsh";
            if (!File.Exists(str))
              break;
            Fsh logo = new Fsh(str);
            // Only the first bitmap of the logo file is used.
            Bitmap image = logo.GetBitmap(0);
            sponsor.SetLogo(image);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Builds the patch's whole tournament set from the rtsg and team_lookup tables, with final
    /// stadiums and language optional. It then rewrites every tournament, group and squad reference
    /// to the ids chosen for this load. It returns null when either of the two required tables is
    /// missing.
    /// </summary>
    private TournamentList CreateTournamentList(DataSet fifa, DataSet lang)
    {
      DataTable dtrtsg = fifa.Tables["rtsg"];
      DataTable dtteam_lookup = fifa.Tables["team_lookup"];
      DataTable dtfinalstadiums = fifa.Tables["finalstadiums"];
      DataTable dtlanguage = lang.Tables["language"];

      if (dtrtsg == null || dtteam_lookup == null)
        return null;

      // A missing language or finalstadiums table leaves an empty Table, so the list can still be
      // built.
      Table language = new Table(FifaEnvironment.LangDb.TableDescriptor[TI.lang]);
      if (dtlanguage != null)
        language.ConvertFromDataTable(dtlanguage);

      Table finalstadiums = new Table(FifaEnvironment.FifaDb.TableDescriptor[TI.finalstadiums]);
      if (dtfinalstadiums != null)
        finalstadiums.ConvertFromDataTable(dtfinalstadiums);

      Table rtsg = new Table(FifaEnvironment.FifaDb.TableDescriptor[TI.rtsg]);
      rtsg.ConvertFromDataTable(dtrtsg);

      Table teamLookup = new Table(FifaEnvironment.FifaDb.TableDescriptor[TI.team_lookup]);
      teamLookup.ConvertFromDataTable(dtteam_lookup);

      TournamentList tournamentList = new TournamentList(teamLookup, rtsg, finalstadiums, language);

      // Each tournament id is remapped first, and every group and squad record takes the new id.
      foreach (Tournament tournament in tournamentList)
      {
        int id = tournament.Id;
        id = MainForm.m_PatchLoaderForm.CrossReference("Tournament", id);
        tournament.Id = id;
        for (int c = 0; c < tournament.m_NTurns; c++)
        {
          Turn turn = tournament.m_Turns[c];
          for (int d = 0; d < turn.m_NGroups; d++)
          {
            Group group = turn.m_Groups[d];
            group.m_Rtsg.TournamentId = tournament.Id;
            for (int e = 0; e < group.m_NSquads; e++)
            {
              Squad squad = group.m_Squads[e];
              squad.m_Rtsg.TournamentId = tournament.Id;
              // Squad team ids are remapped, and the medium name is then read from the current
              // language data using the new id.
              squad.m_TeamId = MainForm.m_PatchLoaderForm.CrossReference("Team", squad.m_TeamId);
              squad.m_MediumName = FifaEnvironment.Language.GetTeamString(squad.m_TeamId, Language.ETeamStringType.tsTeamName);
              // An RtsgId of -1 marks a link that is not set; only set links have their tournament
              // id remapped.
              if (squad.MoveFromRtsg.RtsgId != -1)
              {
                id = squad.MoveFromRtsg.TournamentId;
                squad.MoveFromRtsg.TournamentId = MainForm.m_PatchLoaderForm.CrossReference("Tournament", id); ;
              }
              if (squad.MoveToRtsg.RtsgId != -1)
              {
                id = squad.MoveToRtsg.TournamentId;
                squad.MoveToRtsg.TournamentId = MainForm.m_PatchLoaderForm.CrossReference("Tournament", id); ;
              }
              if (squad.QualifyFromRtsg.RtsgId != -1)
              {
                id = squad.QualifyFromRtsg.TournamentId;
                squad.QualifyFromRtsg.TournamentId = MainForm.m_PatchLoaderForm.CrossReference("Tournament", id); ;
              }
            }
          }
        }
      }

      return tournamentList;
    }

    /// <summary>
    /// Finds, in the patch list, the tournament whose remapped id equals this entry's import id and
    /// whose short name is checked on the form. It relinks its league and trophy, and with the
    /// database option replaces the tournament in use with it.
    /// </summary>
    private void ImportTournament()
    {
      Tournament tournament;
      tournament = (Tournament)GetUsedObject();
      if (tournament == null || m_TournamentList == null)
        return;

      foreach (Tournament it in m_TournamentList)
      {
        if (m_ImportId == it.Id && MainForm.m_PatchLoaderForm.IsItemChecked("Tournament", it.m_ShortName))
        {
          // If CrossReference returns the asset id unchanged, no league entry maps it, so the
          // asset id of the tournament being replaced is kept.
          int id = it.m_AssetId;
          it.m_AssetId = MainForm.m_PatchLoaderForm.CrossReference("League", id);
          if (id == it.m_AssetId)
            it.m_AssetId = tournament.m_AssetId;
          it.LinkLeague(FifaEnvironment.Leagues);
          if (MainForm.m_PatchLoaderForm.checkTournamentTrophy.Checked)
          {
            // The trophy file is found by the asset id from the patch, not the remapped one.
            string str = Tournament.TrophyBaseFileName(id);
            str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str) + ".fsh";
            if (File.Exists(str))
            {
              Fsh trophy = new Fsh(str);
              Bitmap trophyImage = trophy.GetBitmap(0);
              it.SetTrophy(trophy);
            }
          }
          if (MainForm.m_PatchLoaderForm.checkTournamentDatabase.Checked)
          {
            // The loop ends only after a replacement; without the database option it goes on and
            // can process more tournaments that match.
            FifaEnvironment.Tournaments.ReplaceTournament(tournament, it);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Ball texture, near model and far model are found by the patch id but stored under the id of
    /// the ball in use. The models are passed as file paths.
    /// </summary>
    private void ImportBall()
    {
      Ball ball = (Ball)GetUsedObject();
      if (ball == null)
        return;

      string str = Ball.BallTextureFileName(m_Id);
      str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
      if (File.Exists(str))
      {
        Fsh texture = new Fsh(str);
        Ball.SetBallTexture(ball.Id, texture);
      }

      str = Ball.BallNearModelFileName(m_Id);
      str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
      if (File.Exists(str))
      {
        Fsh nearmodel = new Fsh(str);
        Ball.SetBallNearModel(ball.Id, str);
      }

      str = Ball.BallFarModelFileName(m_Id);
      str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
      if (File.Exists(str))
      {
        Fsh farmodel = new Fsh(str);
        Ball.SetBallFarModel(ball.Id, str);
      }
    }

    /// <summary>
    /// The adboard texture is found by the patch id and stored under the id of the adboard in use.
    /// </summary>
    private void ImportAdboard()
    {
      Adboard adboard = (Adboard)GetUsedObject();
      if (adboard == null)
        return;

      string str = Adboard.AdboardFileName(m_Id);
      str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
      if (File.Exists(str))
      {
        Fsh texture = new Fsh(str);
        Adboard.SetAdboard(adboard.Id, texture);
      }
    }

    /// <summary>
    /// The jersey font file is found by the patch id and stored under the id of the font in use.
    /// </summary>
    private void ImportJerseyFont()
    {
      JerseyFont jerseyFont = (JerseyFont)GetUsedObject();
      if (jerseyFont == null)
        return;

      string str = JerseyFont.JerseyFontFileName(m_Id);
      str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
      if (File.Exists(str))
      {
        Fsh font = new Fsh(str);
        JerseyFont.SetJerseyFont(jerseyFont.Id, font);
      }
    }

    /// <summary>
    /// The shorts font file is found by the patch id and stored under the id of the font in use.
    /// </summary>
    private void ImportShortsFont()
    {
      ShortsFont shortsFont = (ShortsFont)GetUsedObject();
      if (shortsFont == null)
        return;

      string str = ShortsFont.ShortsFontFileName(m_Id);
      str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
      if (File.Exists(str))
      {
        Fsh font = new Fsh(str);
        ShortsFont.SetShortsFont(shortsFont.Id, font);
      }
    }

    /// <summary>
    /// The shoes texture is found by the patch id and stored under the id of the shoes in use.
    /// </summary>
    private void ImportShoes()
    {
      Shoes shoes = (Shoes)GetUsedObject();
      if (shoes == null)
        return;

      string str = Shoes.ShoesFileName(m_Id);
      str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
      if (File.Exists(str))
      {
        Fsh texture = new Fsh(str);
        Shoes.SetShoes(shoes.Id, texture);
      }
    }

    /// <summary>
    /// The net texture is found by the patch id and stored under the id of the net in use.
    /// </summary>
    private void ImportNet()
    {
      Net net = (Net)GetUsedObject();
      if (net == null)
        return;

      string str = Net.NetFileName(m_Id);
      str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
      if (File.Exists(str))
      {
        Fsh texture = new Fsh(str);
        Net.SetNet(net.Id, texture);
      }
    }

    /// <summary>
    /// The grass texture is found by the patch id and stored under the id of the grass in use.
    /// </summary>
    private void ImportGrass()
    {
      Grass grass = (Grass)GetUsedObject();
      if (grass == null)
        return;

      string str = Grass.GrassFileName(m_Id);
      str = MainForm.m_PatchLoaderForm.m_TempFolder + "\\" + Path.GetFileName(str);
      if (File.Exists(str))
      {
        Fsh texture = new Fsh(str);
        Grass.SetGrass(grass.Id, texture);
      }
    }
  }
}
