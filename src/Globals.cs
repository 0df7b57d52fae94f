/*
 * Holds process-wide static references to the add-in instance and the Word application factory,
 * each write-once, and builds the ribbon collection lazily from that factory. Because Ribbons
 * calls Factory on first read, Factory has to be assigned before anything reads Ribbons.
 */
using System;

namespace elrefen
{
    #pragma warning disable 1591

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed partial class Globals
    {
        private static ThisAddIn _ThisAddIn;

        private static Microsoft.Office.Tools.Word.ApplicationFactory _factory;
        
        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn
        {
            get
            {
                return elrefen.Globals._ThisAddIn;
            }
            set
            {
                // Once a non-null value is stored, any later assignment throws
                // NotSupportedException; assigning null leaves the slot open for a later set.
                if ((elrefen.Globals._ThisAddIn == null))
                {
                    elrefen.Globals._ThisAddIn = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Microsoft.Office.Tools.Word.ApplicationFactory Factory
        {
            get
            {
                return elrefen.Globals._factory;
            }
            set
            {
                // Same write-once rule as ThisAddIn.
                if ((elrefen.Globals._factory == null))
                {
                    elrefen.Globals._factory = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                // The first read creates the collection from Factory.GetRibbonFactory(); later
                // reads return that same instance.
                if ((elrefen.Globals._ThisRibbonCollection == null))
                {
                    elrefen.Globals._ThisRibbonCollection = new ThisRibbonCollection(Factory.GetRibbonFactory());
                }
                return elrefen.Globals._ThisRibbonCollection;
            }
        }
    }
    #pragma warning restore 1591
}
