/*
 * Partial class for a XAML resource dictionary; its parameterless constructor runs no code of its
 * own.
 */
using System.Windows;
using System.Windows.Markup;

namespace TalreRio.Revit.FramingExtensions4D.TrussRT.TrussMemberMark.View
{
    /// <summary>
    /// Interaction logic for TrussMemberMarkTabTemplates.xaml
    /// </summary>
    public partial class TrussMemberMark : ResourceDictionary, IComponentConnector
    {
        public TrussMemberMark()
        {
        }
    }
}
