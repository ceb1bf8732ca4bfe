using System;
using System.Globalization;
using System.Windows.Forms;

namespace LanteVia.Vue.Generic
{
    /// <summary>
    /// NumericUpDown whose value is a percentage, shown with a " %" suffix. Typed text may omit
    /// the suffix.
    /// </summary>
    public class PercentNumericUpDown : NumericUpDown
    {
        private const string SUFFIX = " %";

        /// <summary>
        /// Sets the value and refreshes the shown text at once.
        /// </summary>
        public void UpdateValue(decimal value)
        {
            Value = value;
            UpdateEditText();
        }

        protected override void UpdateEditText()
        {
            // Marks the change as made by code, not typed by the user.
            ChangingText = true;
            Text = Value.ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture) + SUFFIX;
        }

        protected override void ValidateEditText()
        {
            decimal value;

            // The suffix is removed before parsing; text that does not parse keeps the old value.
            UserEdit = false;
            if (decimal.TryParse(Text.Replace("%", "").Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                Value = Math.Max(Minimum, Math.Min(Maximum, value));
            }
            UpdateEditText();
        }
    }
}
