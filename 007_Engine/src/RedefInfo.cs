/*
 * Holds four strings describing one redefinition: a name, its old type and location, and its new
 * type. It is serializable and exposed to COM with an automatically generated dual class
 * interface.
 */
using System;
using System.Runtime.InteropServices;

namespace Engine
{
    // Information about a single redefinition.
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("9C6ACD55-8278-4c03-8CA4-B50E81361F16")]
    public sealed class RedefInfo
    {
        private string m_name;
        private string m_oldtype;
        private string m_oldlocation;
        private string m_newtype;

        public string Name
        {
            get { return this.m_name; }
            set { this.m_name = value; }
        }

        public string OldType
        {
            get { return this.m_oldtype; }
            set { this.m_oldtype = value; }
        }

        public string OldLocation
        {
            get { return this.m_oldlocation; }
            set { this.m_oldlocation = value; }
        }

        public string NewType
        {
            get { return this.m_newtype; }
            set { this.m_newtype = value; }
        }

        /// <summary>
        /// COM can only create a class that has a public parameterless constructor; all fields stay
        /// null until set.
        /// </summary>
        public RedefInfo()
        {
        }
    }
}
