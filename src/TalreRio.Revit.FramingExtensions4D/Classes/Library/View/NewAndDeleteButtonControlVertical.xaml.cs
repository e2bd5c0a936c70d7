/*
 * Code-behind for a WPF user control whose content is declared in its XAML; the constructor only
 * loads that markup.
 */
using System.Windows;
using System.Windows.Controls;
namespace TalreRio.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        public NewAndDeleteButtonControlVertical()
        {
            InitializeComponent();
        }
    }
}
