namespace Elements
{
    /// <summary>
    /// Формы отчёта (repform): 0 - полная, 1 - краткая, qmrTechn - техническая.
    /// </summary>
    internal static class QMRForm
    {
        internal const int qmrTechn = 2;
    }
}
