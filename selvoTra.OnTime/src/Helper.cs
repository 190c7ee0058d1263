/*
 * Extension helpers for the WinForms UI. They read and write the clipboard on a separate STA
 * thread, convert strings to integers or key codes, and check TextBox input by validation type,
 * colouring the field. ParseMessageText fills {Datum}, {Zeit} and {Zeit: X} placeholders in
 * message text with the current date or time, resolving the innermost placeholder first. Other
 * helpers open the smart-tag info window beside a form and map message service states to resource
 * texts.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using selvoTra.OnTime.Properties;

namespace selvoTra.OnTime
{
    /// <summary>
    /// Runs clipboard calls on a new STA thread, since the WinForms Clipboard needs a
    /// single-threaded apartment. This lets callers on any thread use it.
    /// </summary>
    public static class ClipboardManager
    {
        public static void SetText(string text)
        {
            // Join blocks the caller until the clipboard write has finished.
            Thread thread = new Thread(() => Clipboard.SetText(text));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
        }

        public static string GetText()
        {
            string returnValue = string.Empty;
            // The lambda writes to the captured local, and the value is read only after Join, so
            // the result is complete when it is returned.
            Thread thread = new Thread(() => returnValue =  Clipboard.GetText());
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            return returnValue;
        }

    }

    public static class Helper
    {
        public static int ToInt(this string value)
        {
            return value.ToInt(0);
        }
        /// <summary>
        /// Returns defaultValue when parsing fails, including for null, empty or non-integer text
        /// such as "1.5".
        /// </summary>
        public static int ToInt(this string value, int defaultValue)
        {
            if (!Int32.TryParse(value, out var returnValue))
            {
                return defaultValue;
            }
            return returnValue;
        }

        /// <summary>
        /// Uses only the first character, upper-cased, so "a" gives Keys.A (65). An empty string
        /// throws because there is no first character.
        /// </summary>
        public static Keys ToKeyCode(this string keyChar)
        {
            return (Keys) Char.ToUpper(keyChar.ToCharArray()[0]);
        }

        public static bool IsValid(this TextBox textfield, ValidateTypeEnum validateType)
        {
            return IsValid(textfield, validateType, true);
        }
        /// <summary>
        /// Unknown validation types count as valid. With markFailedField set, the field is reset to
        /// the window colour when valid and set to BurlyWood when invalid, so a corrected field
        /// loses its mark.
        /// </summary>
        public static bool IsValid(this TextBox textfield, ValidateTypeEnum validateType, bool markFailedField)
        {
            var isValid = true;
            switch (validateType)
            {
                case ValidateTypeEnum.NotEmpty:
                    isValid = !string.IsNullOrEmpty(textfield.Text);
                    break;
                case ValidateTypeEnum.IsNumberOrEmpty:
                    // An empty field passes here, and anything else must parse as an Int32.
                    isValid = string.IsNullOrEmpty(textfield.Text) || Int32.TryParse(textfield.Text, out _);
                    break;
                case ValidateTypeEnum.IsNumberNotEmpty:
                    isValid = !string.IsNullOrEmpty(textfield.Text) && Int32.TryParse(textfield.Text, out _);
                    break;
                case ValidateTypeEnum.IsEmail:
                    // Needs non-empty text matching a name@domain pattern with at least one dotted
                    // domain part and a 2 to 9 letter ending.
                    isValid = !string.IsNullOrEmpty(textfield.Text) && 
                              Regex.IsMatch(textfield.Text, "^([0-9a-zA-Z]([-\\.\\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2,9})$");
                    break;
                default:
                    isValid = true;
                    break;
            }
            if (markFailedField)
            {
                textfield.BackColor = isValid ? SystemColors.Window : Color.BurlyWood;
            }
            return isValid;
        }

        public static void MarkInvalid(this TextBox textfield)
        {
            textfield.BackColor = Color.BurlyWood;
        }
        public static void MarkValid(this TextBox textfield)
        {
            textfield.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Returns null when a "{" cannot be resolved; otherwise returns the text with all
        /// placeholders replaced. Every placeholder uses the same DateTime.Now reading.
        /// </summary>
        public static string ParseMessageText(this string message)
        {
            // Format: 
            //{Datum}
            //{Zeit}
            //{Zeit: X} -> mit X Minuten
            //die maximale Schachtelungtiefe beträgt 10
            string returnMessage = message;
            var currentTime = DateTime.Now;
            var loopcounter = 0;
            var nestedLoopCounter = 0;
            while (returnMessage.IndexOf("{",StringComparison.Ordinal) >= 0)
            {
                var variableStartPos = returnMessage.IndexOf("{", StringComparison.Ordinal);
                // variableEndPos is relative to variableStartPos, not an absolute index.
                var variableEndPos = returnMessage.Substring(variableStartPos).IndexOf("}", StringComparison.Ordinal);
                var variableNestedStartPos = returnMessage.Substring(variableStartPos + 1).IndexOf("{", StringComparison.Ordinal);
                // Moves to the innermost "{" before the first "}". For "{a{Zeit}}", the start
                // moves from 0 to 2, and the end goes from 7 to 5 relative to the new start, which
                // selects "{Zeit}".
                while (variableNestedStartPos >= 0 && variableNestedStartPos < variableEndPos)
                {
                    variableStartPos = variableStartPos + variableNestedStartPos + 1;
                    variableEndPos = variableEndPos - (variableNestedStartPos + 1);
                    variableNestedStartPos = returnMessage.Substring(variableStartPos + 1).IndexOf("{", StringComparison.Ordinal);
                    // This counter is never reset, so more than 10 nesting steps across the whole
                    // message count as unresolvable.
                    nestedLoopCounter++;
                    if (nestedLoopCounter > 10)
                    {
                        return null;
                    }
                }
                // A "{" without a later "}" cannot be resolved.
                if (variableEndPos < 0)
                {
                    return null;
                }
                // Takes the text between the braces. For "{Zeit: 15}" it is "Zeit: 15", which
                // splits on ':' into "Zeit" and " 15".
                var variableContent = returnMessage.Substring(variableStartPos + 1, variableEndPos - 1).Trim();
                var variableText = returnMessage.Substring(variableStartPos, variableEndPos + 1);
                var variableItems = variableContent.Split(':');
                if (variableItems.Length == 1)
                {
                    switch (variableItems[0].Trim().ToUpper())
                    {
                        case "ZEIT":
                            // Replace changes every identical occurrence at once, and resetting
                            // loopcounter counts this as progress.
                            returnMessage = returnMessage.Replace(variableText, currentTime.ToString("HH:mm"));
                            loopcounter = 0;
                            break;
                        case "DATUM":
                            returnMessage = returnMessage.Replace(variableText, currentTime.ToString("dd.MM.yyyy"));
                            loopcounter = 0;
                            break;
                    }
                }
                else if (variableItems.Length == 2)
                {
                    if (variableItems[0].Trim().ToUpper() == "ZEIT")
                    {
                        // Non-numeric minutes become 0 through ToInt, so "{Zeit:abc}" gives the
                        // current time; negative values move the time back.
                        var offsetTime = currentTime.AddMinutes(variableItems[1].Trim().ToInt());
                        returnMessage = returnMessage.Replace(variableText, offsetTime.ToString("HH:mm"));
                        loopcounter = 0;
                    }
                }
                // An unknown placeholder is not replaced, so the same "{" is found again; after 11
                // passes without a replacement the message counts as unresolvable (null).
                loopcounter++;
                if (loopcounter > 10)
                {
                    return null;
                }
            }
            return returnMessage;
        }

        public static void ShowSmartTagInfoPopup(this Form parentForm)
        {
            // Manual start position makes Windows use the location set next: 10 pixels right of
            // the parent's right edge, aligned with its top.
            var infoForm = new SmartTagInfoForm {StartPosition = FormStartPosition.Manual};
            infoForm.SetDesktopLocation(parentForm.Left + parentForm.Width + 10, parentForm.Top);
            infoForm.Show();
            // The popup is shown modelessly, and focus goes back to the parent form.
            parentForm.Focus();
        }
        public static void ShowSmartTagInfoPopup(this UserControl parentControl)
        {
            ShowSmartTagInfoPopup(parentControl.ParentForm);
        }

        /// <summary>
        /// Failure and SwitchingDatabase share one text, and any other status gives an empty
        /// string.
        /// </summary>
        public static string ToReadableString(this Data.Shared.MessageServiceStatusEnum value)
        {
            switch (value)
            {
                case Data.Shared.MessageServiceStatusEnum.Running:
                    return Resources.SERVICESTATE_RUNNING;
                case Data.Shared.MessageServiceStatusEnum.LicenseError:
                    return Resources.SERVICESTATE_FAILURE_WRONGLICENSE;
                case Data.Shared.MessageServiceStatusEnum.Failure:
                case Data.Shared.MessageServiceStatusEnum.SwitchingDatabase:
                    return Resources.SERVICESTATE_FAILURE;
                default:
                    return string.Empty;
            }
        }


    
    }

}
