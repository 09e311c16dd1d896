/*
 * Static, settable holder for the ThisAddIn instance; the class can't be instantiated.
 */
namespace AlmeLin
{
    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn { get; set; }
    }
}
