/*
 * Contract for types exposing two WinForms panels plus two rebind operations.
 */
using System.Windows.Forms;

namespace Elements
{
    interface ITeeConvertable
    {
        Panel GetFiPanel();
        Panel GetTeePanel();
        void RebindTeepanel();
        void RebindFi();
    }
}
