/*
 * Base for bindable models: RaisePropertyChanged notifies listeners, using the calling member's
 * name when no name is given.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Client.Update
{
    public class ModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
