/*
 * A tree tab that notifies bindings when either of its images changes. It also carries an
 * outer-image visibility flag, a group box name and an untyped data slot; these three are set
 * without raising PropertyChanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TalreRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TalreRio.CommonControls.UI.TreeConfiguration.Classes
{
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase, INotifyPropertyChanged
    {
        private string _tabInnerImage;
        private string _tabOutterImage;

        /// <summary>
        /// Chains to the four-argument constructor, passing null for both the can-add and the
        /// can-remove checks.
        /// </summary>
        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
            : this(addTabAction, removeTabAction, null, null)
        {
        }

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string TabInnerImage
        {
            get => _tabInnerImage;
            set
            {
                _tabInnerImage = value;
                OnPropertyChanged();
            }
        }

        public string TabOutterImage
        {
            get => _tabOutterImage;
            set
            {
                _tabOutterImage = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts true, so the outer image shows unless it is turned off.
        /// </summary>
        public bool TabOutterImageVisible { get; set; } = true;
        public string GroupBoxDisplayName { get; set; }
        public object Data { get; set; }

        /// <summary>
        /// CallerMemberName fills in the name of the calling property, so the image setters pass
        /// nothing and still report TabInnerImage or TabOutterImage.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
