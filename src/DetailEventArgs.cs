using System;

namespace Elements
{
    /// <summary>
    /// Выбор типа детали в меню: Detail - имя типа (ResDetType).
    /// </summary>
    public class DetailEventArgs : EventArgs
    {
        public delegate void DetailEventHandler(DetailEventArgs e);

        public DetailEventArgs(string detail)
        {
            Detail = detail;
        }

        public string Detail { get; private set; }
    }
}
