using System.Linq;
using System.Threading;
using GrapeCity.ActiveReports;
using System.Xml;
using System.IO;
using System.Reflection;

namespace ImageExceptionApp
{
    /// <summary>
    /// Class to run ActiveReports in multiple threads.
    /// </summary>
    class MergeReport
    {
        private volatile int processedDocument;
        private int totalDocument;
        private object locker;

        /// <summary>
        /// Run Activereports in 10 threaded process.
        /// </summary>
        public void Run()
        {
            this.processedDocument = 0;
            this.totalDocument = 10;

            this.locker = new object();
            for (var i = 0; i < this.totalDocument; i++)
            {
                // Every thread runs createDocument on this same instance, so all of them share the
                // counter and the lock object.
                var thread = new Thread(() => this.createDocument());
                thread.Start();
            }

            // Spins until all threads have counted themselves. The field is volatile, so each pass
            // re-reads the count.
            while (this.processedDocument < this.totalDocument)
            {
            }
        }

        /// <summary>
        /// Loads the report layout from the RPX template file.
        /// </summary>
        public void createDocument()
        {
            // Each thread builds its own report and reader, so no layout state is shared between
            // threads.
            SectionReport report = new SectionReport();

            StringReader srChild = null;
            XmlReader xrChild;

            // Get entry assembly file path.
            var path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) 
                       + "/../../../Resources/template.rpx";

            string strXMLBody = File.ReadAllText(path);

            // Parses the RPX contents and wraps them in a reader.
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(strXMLBody);
            srChild = new StringReader(xDoc.InnerXml);

            xrChild = XmlReader.Create(srChild);

            // Call the load layout method and pass the XmlReader.
            report.LoadLayout(xrChild);

            // Lock and change the processedDocument count.
            lock (this.locker)
            {
                // The increment is a read-modify-write, so the lock keeps concurrent updates from
                // overwriting one another.
                this.processedDocument++;
            }
        }
    }
}
