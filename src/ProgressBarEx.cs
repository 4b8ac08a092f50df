/*
 * Subclasses WPF's ProgressBar, adding no members and changing no behavior.
 */
using System.Windows.Controls;

namespace Client.Update
{
    public class ProgressBarEx : ProgressBar
    {
    }
}
