/*
 * A WPF Window subclass that adds no members of its own.
 */
using System.Windows;

namespace TalreRio.CommonControls.UI.TreeConfiguration
{
    public class TreeConfigMainWindow : Window
    {
    }
}
