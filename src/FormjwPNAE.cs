namespace Elements
{
    /// <summary>
    /// Коэффициент снижения прочности сварного соединения φ по ПНАЭ Г-7-002-86 (ГОСТ Р 59115.8-2021).
    /// </summary>
    public class FormjwPNAE : FormjwBase
    {
        public FormjwPNAE() : base("Коэффициент прочности сварного соединения φ (ПНАЭ Г-7-002-86)",
            new[] { 1.0, 0.9, 0.8, 0.7 },
            null)
        {
        }
    }
}
