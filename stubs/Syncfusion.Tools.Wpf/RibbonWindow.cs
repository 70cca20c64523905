// Stand-in for Syncfusion's RibbonWindow (Syncfusion.Tools.Wpf), which no registry here serves:
// a plain Window, without ribbon or theming.
using System.Windows;

namespace Syncfusion.Windows.Tools.Controls
{
    public class RibbonWindow : Window
    {
    }
}
