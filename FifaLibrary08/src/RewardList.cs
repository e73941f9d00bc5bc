using System;

namespace FifaLibrary08
{
    /// <summary>
    /// The rewards table (key id; strings clip, name; ints type, label, value, buyable, xbox, ps2,
    /// gc, pc, triggers). A team's third kit is unlocked by a reward of type 3 (the third kit's
    /// kit type) whose value is the team id, available on pc.
    /// </summary>
    public class RewardList : IdArrayList
    {
        private const int c_ThirdKitType = 3;

        public class Reward : IdObject
        {
            public string[] m_Strings;
            public int[] m_Ints;

            public Reward(int id, int nStrings, int nInts)
                : base(id)
            {
                m_Strings = new string[nStrings];
                for (int i = 0; i < nStrings; i++)
                    m_Strings[i] = String.Empty;
                m_Ints = new int[nInts];
            }

            public Reward(Record r)
                : this(r.KeyField[0], r.StringField.Length, r.IntField.Length)
            {
                for (int i = 0; i < m_Strings.Length; i++)
                    m_Strings[i] = r.GetAndCheckStringField(i);
                for (int i = 0; i < m_Ints.Length; i++)
                    m_Ints[i] = r.GetAndCheckIntField(i);
            }

            public void SaveReward(Record r)
            {
                r.KeyField[0] = Id;
                m_Strings.CopyTo(r.StringField, 0);
                m_Ints.CopyTo(r.IntField, 0);
            }

            public bool IsThirdKit(int teamId)
            {
                return m_Ints[FI.rewards_type] == c_ThirdKitType && m_Ints[FI.rewards_value] == teamId;
            }
        }

        private TableDescriptor m_TableDescriptor;

        public RewardList(DbFile fifaDbFile)
            : base(typeof(Reward))
        {
            Table t = fifaDbFile.Table[TI.rewards];
            m_TableDescriptor = t.TableDescriptor;
            MinId = 1;
            for (int i = 0; i < t.NRecords; i++)
                Add(new Reward(t.Records[i]));
        }

        public void Save(DbFile fifaDbFile)
        {
            Table table = fifaDbFile.Table[TI.rewards];
            table.ResizeRecords(Count);
            for (int i = 0; i < Count; i++)
                ((Reward)this[i]).SaveReward(table.Records[i]);
        }

        public void Add3rdKit(int teamId)
        {
            foreach (Reward reward in this)
                if (reward.IsThirdKit(teamId))
                    return;
            int id = GetNewId();
            if (id < 0)
                return;
            Reward kit = new Reward(id, m_TableDescriptor.NStringFields, m_TableDescriptor.NIntFields);
            kit.m_Ints[FI.rewards_type] = c_ThirdKitType;
            kit.m_Ints[FI.rewards_value] = teamId;
            kit.m_Ints[FI.rewards_pc] = 1;
            InsertId(kit);
        }

        public void Remove3rdKit(int teamId)
        {
            for (int i = Count - 1; i >= 0; i--)
                if (((Reward)this[i]).IsThirdKit(teamId))
                    RemoveAt(i);
        }
    }
}
