/*
 * An empty ribbon collection whose constructor ignores its factory, plus a static Globals field of
 * its type.
 */
namespace elrefen
{
    internal sealed partial class ThisRibbonCollection
    {
        internal ThisRibbonCollection(global::Microsoft.Office.Tools.Ribbon.RibbonFactory factory)
        {
        }
    }

    internal sealed partial class Globals
    {
        private static ThisRibbonCollection _ThisRibbonCollection;
    }
}
