namespace FifaLibrary08
{
    /// <summary>
    /// The roles of fieldpositionboundingboxes in id order; the table holds ids 0, 1, 2 ... so the
    /// list index is the role id.
    /// </summary>
    public class RoleList : IdArrayList
    {
        public RoleList(DbFile fifaDbFile)
            : base(typeof(Role))
        {
            Table t = fifaDbFile.Table[TI.fieldpositionboundingboxes];
            for (int i = 0; i < t.NRecords; i++)
                Add(new Role(t.Records[i]));
        }

        public void Save(DbFile fifaDbFile)
        {
            Table table = fifaDbFile.Table[TI.fieldpositionboundingboxes];
            table.ResizeRecords(Count);
            for (int i = 0; i < Count; i++)
                ((Role)this[i]).SaveRole(table.Records[i]);
        }
    }
}
