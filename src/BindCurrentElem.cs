/*
 * Wraps one AbstrElement in a new WinForms BindingSource for binding; disposing disposes only the
 * most recently created source.
 */
using System;
using System.Windows.Forms;

namespace Elements
{
    class BindCurrentElem : IDisposable
    {
        BindingSource curelemsource;
        public BindingSource GetSource(AbstrElement elem)
        {
            curelemsource = new BindingSource();
            curelemsource.Add(elem);
            return curelemsource;
        }
        void IDisposable.Dispose()
        {
            curelemsource.Dispose();
        }
    }

}
