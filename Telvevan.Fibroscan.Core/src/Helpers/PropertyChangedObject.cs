/*
 * Abstract base that raises PropertyChanged for a named property. Subclasses call
 * OnPropertyChanged after a value changes. When no handler is subscribed, nothing is raised.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Telvevan.Fibroscan.Core.Helpers
{
    public abstract class PropertyChangedObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if(PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
