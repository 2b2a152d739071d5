using System;

namespace Elements
{
    /// <summary>
    /// Измеренная толщина sk ниже допускаемой (бросает AbstrElement.checkSk).
    /// </summary>
    public class SkExeption : Exception
    {
        public SkExeption()
        {
        }

        public SkExeption(string message)
            : base(message)
        {
        }
    }
}
