// Stand-in for the WPF Toolkit's Microsoft.Windows.Controls.DatePicker, which no package registry
// here serves. The framework's own System.Windows.Controls.DatePicker does the work (Text,
// SelectedDate); this class only gives it the name that the program's code uses.
namespace Microsoft.Windows.Controls
{
    public class DatePicker : System.Windows.Controls.DatePicker
    {
    }
}
