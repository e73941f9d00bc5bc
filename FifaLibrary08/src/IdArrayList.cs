using System;
using System.Collections;

namespace FifaLibrary08
{
    /// <summary>
    /// A list of IdObjects kept in ascending Id order, with ids allowed in [MinId, MaxId].
    /// </summary>
    public class IdArrayList : ArrayList
    {
        private Type m_Type;
        private int m_MinId;
        private int m_MaxId = int.MaxValue - 1;

        public int MinId
        {
            get { return m_MinId; }
            set { m_MinId = value; }
        }

        public int MaxId
        {
            get { return m_MaxId; }
            set { m_MaxId = value; }
        }

        public IdArrayList(Type type)
        {
            m_Type = type;
        }

        private int SearchIndex(int id)
        {
            int lo = 0;
            int hi = Count - 1;
            while (lo <= hi)
            {
                int mid = (lo + hi) / 2;
                int midId = ((IdObject)this[mid]).Id;
                if (midId == id)
                    return mid;
                if (midId < id)
                    lo = mid + 1;
                else
                    hi = mid - 1;
            }
            return ~lo;
        }

        public IdObject SearchId(int id)
        {
            int index = SearchIndex(id);
            if (index >= 0)
                return (IdObject)this[index];
            // Lists loaded out of key order are still searched.
            foreach (IdObject o in this)
                if (o.Id == id)
                    return o;
            return null;
        }

        public IdObject SearchId(IdObject o)
        {
            return o == null ? null : SearchId(o.Id);
        }

        public void InsertId(IdObject o)
        {
            int index = SearchIndex(o.Id);
            Insert(index >= 0 ? index + 1 : ~index, o);
        }

        public void RemoveId(IdObject o)
        {
            Remove(o);
        }

        public void RemoveId(int id)
        {
            IdObject o = SearchId(id);
            if (o != null)
                Remove(o);
        }

        /// <summary>
        /// The lowest id in [MinId, MaxId] that no element has, or -1 when none is free.
        /// </summary>
        public int GetNewId()
        {
            for (int id = m_MinId; id <= m_MaxId; id++)
            {
                if (SearchId(id) == null)
                    return id;
            }
            return -1;
        }

        public IdObject CreateNewId()
        {
            int id = GetNewId();
            if (id < 0)
                return null;
            IdObject o = IdObject.Create(m_Type, id);
            if (o != null)
                InsertId(o);
            return o;
        }

        public IdObject CloneId(IdObject source)
        {
            int id = GetNewId();
            if (source == null || id < 0)
                return null;
            IdObject o = source.Clone(id);
            if (o != null)
                InsertId(o);
            return o;
        }

        public void ChangeId(IdObject o, int newId)
        {
            Remove(o);
            o.Id = newId;
            InsertId(o);
        }

        /// <summary>
        /// The elements that belong to the given object; the base list has no relation to test, so
        /// it returns all of them.
        /// </summary>
        public virtual IdArrayList Filter(IdObject filter)
        {
            IdArrayList result = new IdArrayList(m_Type);
            result.MinId = m_MinId;
            result.MaxId = m_MaxId;
            result.AddRange(this);
            return result;
        }
    }
}
