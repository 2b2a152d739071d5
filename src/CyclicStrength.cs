/*
 * Holds a cyclic strength record as a dictionary of int pairs, a name string and two integer
 * values, all starting null or zero.
 */
using System.Collections.Generic;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace Elements
{
    class CyclicStrength
    {
        private Dictionary<int, int> fatigue_NC_SA = null;
        private string name_ID = null;
        private int coefficientOfElasticity_EM = 0;
        private int Interpol_INT = 0;
        internal CyclicStrength(string nameId, string elasticity, string interpolation)
        {
        }


    }
}
