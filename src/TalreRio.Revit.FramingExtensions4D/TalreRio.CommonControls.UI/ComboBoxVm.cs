/*
 * View model for a combo box: a list of display models and the current item. Setting either one
 * raises PropertyChanged with that property's name. Subclasses may override CurrentItem and can
 * call SetProperty or OnPropertyChanged themselves.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TalreRio.CommonControls.UI.DisplayModel;

namespace TalreRio.CommonControls.UI
{
    public class ComboBoxVm<T> : INotifyPropertyChanged
    {
        private ObservableCollection<DisplayModel<T>> _availableItems;
        /// <summary>
        /// Holds a T value rather than the DisplayModel wrapper, so a view must map between a
        /// selected entry and its Value.
        /// </summary>
        private T _currentItem;

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<DisplayModel<T>> AvailableItems
        {
            get => _availableItems;
            set => SetProperty(ref _availableItems, value);
        }

        public virtual T CurrentItem
        {
            get => _currentItem;
            set => SetProperty(ref _currentItem, value);
        }

        /// <summary>
        /// Assigns the field and raises the event on every call, even when the new value equals the
        /// old one, so bindings refresh each time.
        /// </summary>
        protected void SetProperty<TValue>(ref TValue field, TValue value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            OnPropertyChanged(propertyName);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
