/*
 * Builds the pack URIs for a tab's two preview images and swaps them in response to mouse
 * commands. Subclasses set BaseImagePath and BaseImageName in their constructor and then call
 * SetDefaultImages, which fills TabOutterImage with the _3D image and TabInnerImage with the _2D
 * image. Every path goes through GetBaseImagePath, which reads GLOBAL_STATE on each call and may
 * redirect the Images root to a floor or steel folder. MouseEnterCommand applies a caption's image
 * suffixes, and MouseLeaveCommand restores the defaults.
 */
using System;
using System.Linq;
using System.Windows.Input;
using TalreRio.CommonControls.UI.TreeConfiguration.Classes;
using TalreRio.Revit.FramingExtensions4D.Classes;
using TalreRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TalreRio.Revit.FramingExtensions4D.Classes.Utils;
using TalreRio.Wpf.Extensions.Base;
using TalreRio.Wpf.Extensions.EventsHandlers.WeakAction;
using Autodesk.Revit.DB;

namespace TalreRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    /// <summary>
    /// To have a mouse move change image effect, create a new tab provider derived from this class and override Constructor and call set string + SetDefaultImages in the new constructor
    /// </summary>
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        /// <summary>
        /// Created on the first read of the matching command property and kept afterwards; a value
        /// assigned through the property replaces it.
        /// </summary>
        private ICommand _mouseEnterCommand;
        private ICommand _mouseLeaveCommand;
        public int SelectedTypeTabIndex { get; set; }
        /// <summary>
        /// Folder URI ending in a backslash; GetBaseImagePath may rewrite its Images root, and the
        /// image name and suffixes are appended directly after it.
        /// </summary>
        public string BaseImagePath = "";
        /// <summary>
        /// File name stem to which _2D or _3D, an optional _suffix and .png are added.
        /// </summary>
        public string BaseImageName = "";
        /// <summary>
        /// Passes null add and remove actions to the base provider; every subclass in these files
        /// uses this constructor.
        /// </summary>
        public MouseMoveChangeImageTabBase() : base(null, null) { }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
        {
        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
        }

        /// <summary>
        /// Sets the outer image first, then the inner one, both without a suffix, giving
        /// &lt;base&gt;&lt;name&gt;_3D.png and &lt;base&gt;&lt;name&gt;_2D.png. BaseImagePath and
        /// BaseImageName must already be set.
        /// </summary>
        public void SetDefaultImages()
        {
            SetSecondaryImage("");
            SetPrimaryImage("");
        }

        private void SetSecondaryImage(string parameter)
        {
            // An empty or whitespace suffix falls back to the unsuffixed default name.
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                this.TabOutterImage = GetBaseImagePath() + this.BaseImageName + "_3D" + "_" + parameter + ".png";
            }
            else
            {
                this.TabOutterImage = GetBaseImagePath() + this.BaseImageName + "_3D" + ".png";
            }

        }
        /// <summary>
        /// Chooses the image root from GLOBAL_STATE at call time. A non-Wall host maps to
        /// ImagesFloorMetal when IsSteelTool() is true and to ImagesFloorWood otherwise. A Wall
        /// host maps to ImagesM with the steel tool and otherwise keeps BaseImagePath unchanged.
        /// Paths containing NonSheathingParts get the same mapping under that folder.
        /// </summary>
        private string GetBaseImagePath()
        {
            // Has no trailing backslash, so Replace swaps only the root folder name and keeps the
            // rest: ...\Images\Tabs\T\ becomes ...\ImagesM\Tabs\T\.
            var preImport = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";
            // Case-sensitive substring test; none of the tab paths in these files contain it, so
            // they take the else branch.
            if (BaseImagePath.Contains("NonSheathingParts"))
            {
                preImport = "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";
                if (GLOBAL_STATE.FRAME_HOST_TYPE != BuildingComponentType.Wall)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(preImport, "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal");
                    }
                    return BaseImagePath.Replace(preImport, "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");
                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(preImport, "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM");
                    }
                }
            }
            else
            {
                if (GLOBAL_STATE.FRAME_HOST_TYPE != BuildingComponentType.Wall)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(preImport, "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal");
                    }
                    return BaseImagePath.Replace(preImport, "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");
                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(preImport, "pack://application:,,,/TalreRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM");
                    }
                }
            }
            // Only a Wall host without the steel tool reaches this line. In the other branches, a
            // BaseImagePath that lacks preImport comes back from Replace unchanged.
            return BaseImagePath;
        }
        private void SetPrimaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                // For example, BaseImageName TConnectionTree_Tab1 with parameter Top gives
                // TConnectionTree_Tab1_2D_Top.png.
                this.TabInnerImage = GetBaseImagePath() + this.BaseImageName + "_2D" + "_" + parameter + ".png";
            }
            else
            {
                this.TabInnerImage = GetBaseImagePath() + this.BaseImageName + "_2D" + ".png";
            }
        }

        /// <summary>
        /// Excluded from XML serialization, as is MouseLeaveCommand, so the lazily built command is
        /// not written out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ICommand MouseEnterCommand
        {
            get
            {
                if (_mouseEnterCommand == null)
                    _mouseEnterCommand = new RelayCommandWithRS(param => MouseEnter(param));
                return _mouseEnterCommand;
            }
            set
            {
                _mouseEnterCommand = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public ICommand MouseLeaveCommand
        {
            get
            {
                if (_mouseLeaveCommand == null)
                    _mouseLeaveCommand = new RelayCommandWithRS(param => MouseLeave(param));
                return _mouseLeaveCommand;
            }
            set
            {
                _mouseLeaveCommand = value;
            }
        }

        /// <summary>
        /// Only a UiGroupCaption parameter changes anything; null or any other type leaves the
        /// images as they are. Each image is set on its own, so a caption with only DisplayImage
        /// shows a suffixed inner image and the default outer image. An exception while building
        /// the paths is caught and ignored, so the images keep whatever was assigned before it was
        /// thrown.
        /// </summary>
        private void MouseEnter(object param)
        {
            try
            {
                if (param != null)
                {
                    var caption = param as PartConfiguration.View.UiGroupCaption;
                    if (caption != null)
                    {
                        if (!string.IsNullOrWhiteSpace(caption.DisplayImage))
                        {
                            SetPrimaryImage(caption.DisplayImage);
                        }
                        else
                        {
                            SetPrimaryImage("");
                        }

                        if (!string.IsNullOrWhiteSpace(caption.DisplayImageSecondary))
                        {
                            SetSecondaryImage(caption.DisplayImageSecondary);
                        }
                        else
                        {
                            SetSecondaryImage("");
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Restores both default images whatever param holds, undoing anything MouseEnter set.
        /// </summary>
        private void MouseLeave(object param)
        {
            SetDefaultImages();
        }
    }
}
