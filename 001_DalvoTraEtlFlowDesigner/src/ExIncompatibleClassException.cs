/*
 * Reports that a named class is not of a required type, using the type's full name, as in "Class
 * Foo is not an X.Y"; both values are kept.
 */
using System;

namespace DalvoTra.EtlFlowDesigner
{
    public class ExIncompatibleClassException : ExException
    {
        protected Type m_Type;
        protected string m_ClassName;

        public ExIncompatibleClassException(string className, Type type) : base("Class " + className + " is not an " + type.FullName)
        {
            m_ClassName = className;
            m_Type = type;
        }

        public string ClassName
        {
            get { return m_ClassName; }
        }

        public Type Type
        {
            get { return m_Type; }
        }
    }
}
