using System.Windows.Forms;

namespace JALBETIX.Windows.Forms
{
    /// <summary>
    /// A NumericUpDown that shows MaximumText (or MinimumText) instead of the number while its value
    /// is at the maximum (or minimum). With Arithmetic set, a typed value is moved onto the steps
    /// of Increment counted from Minimum.
    /// </summary>
    public class ExNumericUpDown : NumericUpDown
    {
        private string maximumText;
        private string minimumText;

        public bool Arithmetic { get; set; }

        public string MaximumText
        {
            get { return maximumText; }
            set { maximumText = value; UpdateEditText(); }
        }

        public string MinimumText
        {
            get { return minimumText; }
            set { minimumText = value; UpdateEditText(); }
        }

        protected override void UpdateEditText()
        {
            if (!string.IsNullOrEmpty(maximumText) && Value == Maximum)
            {
                Text = maximumText;
            }
            else if (!string.IsNullOrEmpty(minimumText) && Value == Minimum)
            {
                Text = minimumText;
            }
            else
            {
                base.UpdateEditText();
            }
        }

        protected override void ValidateEditText()
        {
            if (Text == maximumText || Text == minimumText)
            {
                UpdateEditText();
                return;
            }
            base.ValidateEditText();
            if (Arithmetic && Increment > 0)
            {
                decimal steps = decimal.Round((Value - Minimum) / Increment);
                Value = System.Math.Min(Maximum, Minimum + steps * Increment);
            }
        }
    }
}
