/*
 * Holds a form's screen location and size as two settable values.
 */
using System.Drawing;

namespace selvoTra.OnCall.Client
{
    public class FormSettingsData
    {
        public Point Location { get; set; }
        public Size FormSize { get; set; }
    }
}
