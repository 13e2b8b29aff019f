/*
 * A base class that raises PropertyChanged for a given name; with no subscribers the call does
 * nothing.
 */
using System.ComponentModel;

namespace EdgeApp
{
    /// <summary>
    /// プロパティ変更通知の基底クラス
    /// </summary>
    public class NotifyPropertyChangeBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
