/*
 * Sets up the point side faces tab on MouseMoveChangeImageTabBase. The base is handed the weak
 * add/remove actions and their enablement checks, after which the constructor assigns the tag and
 * the tab's inner image.
 */
using System;
using System.Runtime.InteropServices;
using TalreRio.CommonControls.UI.TreeConfiguration.Classes;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;
using TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using TalreRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TalreRio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Win32 import that frees a GDI object handle and returns true on success.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        

        public PointSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : 
            base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointSideFacesTab";
            // Builds a pack URI into the extension assembly's tab images folder, with the
            // localizer choosing the final file name from PointSideFacesTree_Tab1_2D_X.png.
            TabInnerImage = $"pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab" + "1_2D_X" + ".png");

        }
    }
}
