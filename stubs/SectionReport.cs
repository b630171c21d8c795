// Stand-in for ActiveReports' SectionReport: it reads the RPX layout and renders nothing.
using System.Xml;

namespace GrapeCity.ActiveReports
{
    /// <summary>
    /// A section report whose layout is loaded from RPX.
    /// </summary>
    public class SectionReport
    {
        private XmlDocument layout;

        /// <summary>
        /// Reads the whole layout from the reader and keeps it.
        /// </summary>
        public void LoadLayout(XmlReader reader)
        {
            var document = new XmlDocument();
            document.Load(reader);

            // An RPX layout has ActiveReportsLayout as its root.
            if (document.DocumentElement.Name != "ActiveReportsLayout")
            {
                throw new XmlException("Not an RPX layout: root is " + document.DocumentElement.Name);
            }

            this.layout = document;
        }
    }
}
