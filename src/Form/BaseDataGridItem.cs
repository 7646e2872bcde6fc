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
        /// The caller must assign the result back to its field, because source is passed by value.
        /// The change event is raised before that assignment, so a handler that reads the property
        /// during the event still sees the old value.
        /// </summary>
        protected TResult SetInternal<TResult>(TResult source, TResult value, [CallerMemberName]string propertyName = null)
        {
            if (!EqualityComparer<TResult>.Default.Equals(source, value))
            {
                this.RaisePropertyChanged(propertyName);
                source = value;
            }
            return source;
        }
    }
}
