/*
 * Holds private state for a partial class: eight strings and a color, all given initial values so
 * none starts as null.
 */
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

namespace Elements
{
    internal partial class ElementCalcKeeperByCell
    {
        private string modif = "";
        /// <summary>
        /// These seven strings start as a single space, unlike modif, which starts empty.
        /// </summary>
        private string calcresparam = " ";
        private string calcresword = " ";
        private string calcresvalues = " ";
        private string calcresunits = " ";
        private string calcressimbol = " ";
        private string calcresult = " ";
        private string calcresforgrid = " ";
        private Color calcrescolor = Color.Black;

    }

}
