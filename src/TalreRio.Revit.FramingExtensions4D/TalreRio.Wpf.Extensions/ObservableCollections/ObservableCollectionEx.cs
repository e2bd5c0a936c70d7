/*
 * An ObservableCollection subclass that adds no members, so it behaves exactly as its base.
 */
using System.Collections.ObjectModel;

namespace TalreRio.Wpf.Extensions.ObservableCollections
{
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
    }
}
