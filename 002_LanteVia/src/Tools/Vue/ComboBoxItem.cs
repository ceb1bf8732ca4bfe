namespace LanteVia.Tools.Vue
{
    /// <summary>
    /// Combo box entry holding a value. Name is the shown text and Tag the TL_ resource key:
    /// CALROREXForm.Translate rewrites Name from Tag when the language changes.
    /// </summary>
    public class ComboBoxItem<T>
    {
        public string Name { get; set; }
        public T Value { get; set; }
        public object Tag { get; set; }

        public ComboBoxItem(string text, T value, string resourceKey)
        {
            Name = text;
            Value = value;
            Tag = resourceKey;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
