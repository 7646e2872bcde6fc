using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace FWOperator.Form
{
    public class BaseDataGridItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        ///     プロパティの変更を通知する
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        protected void RaisePropertyChanged([CallerMemberName]string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The field is set before the change event is raised, so a handler that reads the
        /// property during the event sees the new value.
        /// </summary>
        protected TResult SetInternal<TResult>(ref TResult source, TResult value, [CallerMemberName]string propertyName = null)
        {
            if (!EqualityComparer<TResult>.Default.Equals(source, value))
            {
                source = value;
                this.RaisePropertyChanged(propertyName);
            }
            return source;
        }
    }
}
