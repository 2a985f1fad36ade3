// Stand-in for the maker's control library, namespace BFDX.Windows.Forms (also named
// JALBETIX.Windows.Forms): a number box that can show a word at its ends, and a key box that
// takes hex digits. Only the members the program calls are here.

using System.ComponentModel;
using System.Windows.Forms;

namespace BFDX.Windows.Forms
{
    /// <summary>
    /// A NumericUpDown that shows MaximumText when it holds Maximum and MinimumText when it holds
    /// Minimum (an empty or null text shows the number). With Arithmetic set, a typed value is
    /// moved to the nearest step Minimum + n * Increment.
    /// </summary>
    public class ExNumericUpDown : NumericUpDown
    {
        private string maximumText;

        private string minimumText;

        [DefaultValue(false)]
        public bool Arithmetic { get; set; }

        public string MaximumText
        {
            set
            {
                maximumText = value;
                UpdateEditText();
            }
        }

        public string MinimumText
        {
            set
            {
                minimumText = value;
                UpdateEditText();
            }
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
            if (!string.IsNullOrEmpty(maximumText) && Text == maximumText)
            {
                Value = Maximum;
            }
            else if (!string.IsNullOrEmpty(minimumText) && Text == minimumText)
            {
                Value = Minimum;
            }
            else
            {
                base.ValidateEditText();
                if (Arithmetic && Increment > 0)
                {
                    decimal step = Minimum + decimal.Round((Value - Minimum) / Increment) * Increment;
                    Value = step > Maximum ? Maximum : step;
                }
            }
            UserEdit = false;
            UpdateEditText();
        }
    }

    /// <summary>
    /// What a PasswordBox lets the user type: Hex lets only hex digits through.
    /// </summary>
    public enum PasswordTypes
    {
        Hex = 1
    }

    /// <summary>
    /// A TextBox for a key. With PasswordType Hex only hex digits (and control keys) get through;
    /// with PasswordFixedLength the text must fill MaxLength before the focus can leave.
    /// </summary>
    public class PasswordBox : TextBox
    {
        public PasswordTypes PasswordType { get; set; }

        public bool PasswordFixedLength { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && PasswordType == PasswordTypes.Hex && !char.IsControl(e.KeyChar) && !System.Uri.IsHexDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (PasswordFixedLength && TextLength != MaxLength)
            {
                e.Cancel = true;
            }
        }
    }
}
