/*
 * An empty ProgressBar subclass, declared in the Client.Update.Controls namespace, inheriting
 * everything.
 */
using System.Windows.Controls;

namespace Client.Update.Controls
{
    public class RocketProgressBar : ProgressBar
    {
    }
}
