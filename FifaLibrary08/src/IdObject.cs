/*
 * Base for records identified by an integer id, where -1 marks an object built without one. Clone
 * copies an instance under a new id, and Create builds one by reflection.
 */
using System;
using System.Reflection;

namespace FifaLibrary08
{
    public class IdObject
    {
        private int m_Id;
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public IdObject()
        {
            m_Id = -1;
        }

        public IdObject(int id)
        {
            m_Id = id;
        }

        public virtual IdObject Clone(int newId)
        {
            // MemberwiseClone is shallow, so referenced objects are shared with the original.
            IdObject clonedObject = (IdObject)MemberwiseClone();
            clonedObject.Id = newId;
            return clonedObject;
        }

        public virtual bool Delete()
        {
            return true;
        }

        public static IdObject Create(Type type, int newId)
        {
            Type[] signature = new Type[] { typeof(int) };
            object[] parameterArray = new object[] { newId };
            ConstructorInfo ci = type.GetConstructor(signature);
            // A type without a public constructor taking a single int yields null instead of an
            // exception.
            if (ci == null)
            {
                return null;
            }
            return (IdObject)ci.Invoke(parameterArray);
        }
    }
}
