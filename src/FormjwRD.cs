namespace Elements
{
    /// <summary>
    /// Коэффициент прочности сварного соединения φw по РД 10-249-98.
    /// </summary>
    public class FormjwRD : FormjwBase
    {
        public FormjwRD() : base("Коэффициент прочности сварного соединения φw (РД 10-249-98)",
            new[] { 1.0, 0.9, 0.8, 0.7 },
            null)
        {
        }
    }
}
