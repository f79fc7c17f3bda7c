/*
 * Gives derived types a public OnPropertyChanged that raises PropertyChanged with this object as
 * sender and the given property name. When there are no subscribers it does nothing.
 */
using System.ComponentModel;

namespace DrasaRia.API
{
    /// <summary>
    /// 属性更改提供通知的基类
    /// </summary>
    [System.Serializable]
    public class NotifyPropertyObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
