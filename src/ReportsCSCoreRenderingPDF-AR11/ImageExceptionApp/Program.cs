/*
 * Entry point that loads one report layout on ten threads.
 */
namespace ImageExceptionApp
{
    class Program
    {
        static void Main(string[] args)
        {
            MergeReport report = new MergeReport();
            // Returns only after all ten threads have finished loading.
            report.Run();
        }
    }
}
