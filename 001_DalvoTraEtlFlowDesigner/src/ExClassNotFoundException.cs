/*
 * Reports that a class name was not found in an assembly and keeps both values. Because the
 * message uses assembly.FullName, the constructor reads the assembly while building it.
 */
using System.Reflection;

namespace DalvoTra.EtlFlowDesigner
{
    public class ExClassNotFoundException : ExException
    {
        protected Assembly m_Assembly;
        protected string m_ClassName;

        public ExClassNotFoundException(Assembly assembly, string className) : base("Class " + className + " not found in " + assembly.FullName + " assembly")
        {
            m_Assembly = assembly;
            m_ClassName = className;
        }

        public Assembly Assembly
        {
            get { return m_Assembly; }
        }

        public string ClassName
        {
            get { return m_ClassName; }
        }
    }
}
