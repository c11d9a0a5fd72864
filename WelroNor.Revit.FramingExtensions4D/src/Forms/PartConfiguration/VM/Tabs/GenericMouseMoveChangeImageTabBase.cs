/*
 * Supplies tree tabs whose 2D inner and 3D outer images change as the mouse moves over items. A
 * tab stores a folder path and a base file name. SetDefaultImages, MouseEnter and MouseLeave all
 * build file names from these two values. Every build passes the path through GetBaseImagePath,
 * which reads the shared GLOBAL_STATE host type and steel flag at that moment. Derived classes
 * must set BaseImagePath and BaseImageName before calling SetDefaultImages, and a change in global
 * state shows up at the next hover or reset.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    /// <summary>
    /// Lets a tab be configured from arguments instead of a subclass. It sets the values in the
    /// same order as the hand-written providers.
    /// </summary>
    public class GenericMouseMoveChangeImageTabProviderBase : MouseMoveChangeImageTabBase
    {
        public GenericMouseMoveChangeImageTabProviderBase(string tag, string displayName, string baseImagePath, string baseImageName)
        {
            base.TAG = tag;
            base.DisplayName = displayName;
            this.BaseImagePath = baseImagePath;
            this.BaseImageName = baseImageName;
            this.SetDefaultImages();
        }
    }
    public class MouseMoveChangeImageTabBase : WelroNor.CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
    {
        /// <summary>
        /// File names are appended to this path directly, so it must end with a separator. An empty
        /// path gives bare file names.
        /// </summary>
        public string BaseImagePath = "";
        public string BaseImageName = "";

        /// <summary>
        /// Example: path P and name N give outer image P + N_3D.png and inner image P + N_2D.png,
        /// where P is the result of GetBaseImagePath.
        /// </summary>
        public void SetDefaultImages()
        {
            this.SetSecondaryImage("");
            this.SetPrimaryImage("");
        }

        private void SetSecondaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                base.TabOutterImage =
                GetBaseImagePath() + this.BaseImageName + "_3D_" + parameter + ".png";
            }
            else
            {
                base.TabOutterImage =
                GetBaseImagePath() + this.BaseImageName + "_3D.png";
            }
        }

        /// <summary>
        /// Rewrites the folder for the current tool. Only paths containing the search prefix
        /// change, because Replace leaves other paths untouched. Example: a path under
        /// Resources\Images becomes the same path under Resources\ImagesM for a steel tool on a
        /// wall host. A wood tool on a wall host keeps the original path.
        /// </summary>
        private string GetBaseImagePath()
        {
            string search = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";
            // Paths naming NonSheathingParts use their own search prefix and folder set, so they
            // are never mapped into the sheathing folders.
            if (this.BaseImagePath.Contains("NonSheathingParts"))
            {
                search = "pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";
                // Any host other than WALL picks the floor folders, metal or wood, before the
                // steel check for walls is reached.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != TOOL_FRAME_HOST_TYPE.WALL)
                {
                    if (GLOBAL_STATE.IsSteelTool())  //metal 
                        return BaseImagePath.Replace(search, @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal");
                    else
                        return BaseImagePath.Replace(search, @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood");
                }

                if (GLOBAL_STATE.IsSteelTool())  //metal
                    return BaseImagePath.Replace(search, @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM");
            }
            else
            {
                if (GLOBAL_STATE.FRAME_HOST_TYPE != TOOL_FRAME_HOST_TYPE.WALL)
                {
                    if (GLOBAL_STATE.IsSteelTool())  //metal floor
                        return BaseImagePath.Replace(search, @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorMetal");
                    else
                        return BaseImagePath.Replace(search, @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorWood");
                }

                if (GLOBAL_STATE.IsSteelTool())  //metal
                    return BaseImagePath.Replace(search, @"pack://application:,,,/WelroNor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesM");
            }
            // Reached for a WALL host when IsSteelTool is false, from either branch.
            return BaseImagePath;
        }

        /// <summary>
        /// A blank parameter falls back to the default image rather than producing a name ending in
        /// _2D_.png.
        /// </summary>
        private void SetPrimaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                base.TabInnerImage =
                GetBaseImagePath() + this.BaseImageName + "_2D_" + parameter + ".png";
            }
            else
            {
                base.TabInnerImage =
                GetBaseImagePath() + this.BaseImageName + "_2D.png";
            }
        }
        /// <summary>
        /// Created on first get and cached, and the setter can replace it. XmlIgnore keeps commands
        /// out of serialized settings.
        /// </summary>
        private System.Windows.Input.ICommand _mouseEnterCommand;
        [XmlIgnore]
        public System.Windows.Input.ICommand MouseEnterCommand
        {
            get
            {
                if (this._mouseEnterCommand == null)
                    this._mouseEnterCommand = new WelroNor.Revit.WPFStyles.Base.RelayCommandWithRS
                    (
                        (param) => this.MouseEnter(param)
                    );
                return this._mouseEnterCommand;
            }
            set
            {
                this._mouseEnterCommand = value;
            }
        }
        private System.Windows.Input.ICommand _mouseLeaveCommand;
        [XmlIgnore]
        public System.Windows.Input.ICommand MouseLeaveCommand
        {
            get
            {
                if (this._mouseLeaveCommand == null)
                    this._mouseLeaveCommand = new WelroNor.Revit.WPFStyles.Base.RelayCommandWithRS
                    (
                        (param) => this.MouseLeave(param)
                    );
                return this._mouseLeaveCommand;
            }
            set
            {
                this._mouseLeaveCommand = value;
            }
        }
        /// <summary>
        /// Only UiGroupCaption parameters change the images. Null or other types leave the current
        /// images unchanged, and any exception is swallowed. Example: base name N with DisplayImage
        /// T1 gives inner image N_2D_T1.png, while a blank DisplayImageSecondary restores N_3D.png.
        /// </summary>
        private void MouseEnter(object param)
        {
            try
            {
                if (param != null)
                {
                    WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.View.UiGroupCaption vmCandidate = param as WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.View.UiGroupCaption;
                    if (vmCandidate != null)
                    {
                        if (!string.IsNullOrWhiteSpace(vmCandidate.DisplayImage))
                        {
                            this.SetPrimaryImage(vmCandidate.DisplayImage);
                        }
                        else
                        {
                            this.SetPrimaryImage("");
                        }
                        if (!string.IsNullOrWhiteSpace(vmCandidate.DisplayImageSecondary))
                        {
                            this.SetSecondaryImage(vmCandidate.DisplayImageSecondary);
                        }
                        else
                        {
                            this.SetSecondaryImage("");
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Restores both default images whatever the parameter is.
        /// </summary>
        private void MouseLeave(object param)
        {
            this.SetDefaultImages();
        }
    }
}
