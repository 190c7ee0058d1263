using System.Drawing;
using System.Windows.Forms;

namespace selvoTra.OnCall.Client.Configurator
{
    public static class GuiHelper
    {
        /// <summary>
        /// The number in the text, or the default when it is empty or no number.
        /// </summary>
        public static int ToInt(string text, int defaultValue = 0)
        {
            return int.TryParse(text, out int value) ? value : defaultValue;
        }
    }

    /// <summary>
    /// Checks a text field and marks it when its value is not valid.
    /// </summary>
    public static class Validator
    {
        /// <summary>
        /// Empty, or digits only.
        /// </summary>
        public static bool ValidateNumeric(TextBox textBox)
        {
            return Mark(textBox, textBox.Text.Length == 0 || IsDigits(textBox.Text));
        }

        public static bool ValidateNumericNotEmpty(TextBox textBox)
        {
            return Mark(textBox, IsDigits(textBox.Text));
        }

        private static bool IsDigits(string text)
        {
            if (text.Length == 0)
                return false;
            foreach (char c in text)
                if (!char.IsDigit(c))
                    return false;
            return true;
        }

        private static bool Mark(TextBox textBox, bool valid)
        {
            textBox.BackColor = valid ? SystemColors.Window : Color.BurlyWood;
            return valid;
        }
    }
}
