/*
 * Planned error saying an object is still used by others, built either from a ready message or
 * from the parent, its label and its list of users.
 */
using System.Collections;

namespace DalvoTra.EtlFlowDesigner
{
	public class ExObjectIsUsedException : ExPlannedException
	{
        protected string m_ParentName;
        protected object m_Parent;
        protected string m_ChildName;
        protected IList m_Children;

		/// <summary>
		/// With this constructor the parent and children properties stay null.
		/// </summary>
		public ExObjectIsUsedException(string message) : base(message)
		{

		}

		public ExObjectIsUsedException(string parentName, object parent, string childName, IList children) : this(ComposeMessage(parentName, parent, childName, children))
		{
            m_ParentName = parentName;
            m_Parent = parent;
            m_ChildName = childName;
            m_Children = children;
		}

        public string ParentName
        {
            get { return m_ParentName; }
        }

        public object Parent
        {
            get { return m_Parent; }
        }

        public string ChildName
        {
            get { return m_ChildName; }
        }

        public IList Children
        {
            get { return m_Children; }
        }

        protected static string ComposeMessage(string parentName, object parent, string childName, IList children)
        {
            string childrenNames = "";
            if (children != null)
            {
                // Each child adds its ToString text followed by ", ", and a null list adds
                // nothing.
                foreach (object child in children)
                {
                    childrenNames += child.ToString() + ", ";
                }
            }
            // Trimming removes the trailing separator, and it also strips any spaces or commas
            // that end the last child's own text.
            childrenNames = childrenNames.TrimEnd(new char[] { ' ', ',' });

            // parentName Table, parent T1, childName actions and children A and B give "Table T1
            // used in actions: A, B"; with no children the text is "Table T1 used actions".
            return parentName + " " + parent.ToString() + " used " + (CxUtils.NotEmpty(childrenNames) ? "in " + childName + ": " + childrenNames : childName);
        }
	}
}
