namespace Elements
{
    /// <summary>
    /// Переменная шаблона отчёта: имя, значение и тип (строка "1", "2" или "3").
    /// </summary>
    public class variable
    {
        public variable()
        {
        }

        public variable(string nam, string value, string type)
        {
            Nam = nam;
            Value = value;
            Type = type;
        }

        public string Nam { get; set; }

        public string Value { get; set; }

        public string Type { get; set; }
    }
}
