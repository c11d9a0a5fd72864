/*
 * Stores a sheet's width and length and can report them swapped without changing the stored
 * values. It also tests whether a piece fits the sheet in either orientation.
 */
using System.Windows;
using System.Xml.Serialization;
using WelroNor.Revit.FramingExtensions4D.Forms.SmartDetails.View;
using WelroNor.Utilities;

namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions
{
    public class SheetDimensions: UiGroupCaption
    {
        /// <summary>
        /// Set only by Flip. Being private, it is not written by XmlSerializer, so a deserialized
        /// sheet starts unflipped.
        /// </summary>
        private bool dimensionsFliped;
        public SheetDimensions()
        {

        }

        /// <summary>
        /// Example: width 1200, length 2400, flipped: Width returns 2400 and Length returns 1200.
        /// The setter always writes the stored width, whatever the flip state.
        /// </summary>
        public double Width
        {
            get
            {
                if (this.dimensionsFliped)
                {
                    return this.length;
                }
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }

        private double width;
        private double length;

        [XmlIgnore]
        public double Height { get; set; }

        public double Length
        {
            get
            {
                if (this.dimensionsFliped)
                {
                    return this.width;
                }
                return this.length;
            }
            set
            {
                this.length = value;
            }
        }

        internal void Flip(bool flip)
        {
            this.dimensionsFliped = flip;
        }

        /// <summary>
        /// Both orientations are tried, so the flip state never changes the answer. Example: sheet
        /// 1200 by 2400 with d1 1000 and d2 2000. The first test fails on 2000 against 1200, and
        /// the second passes.
        /// </summary>
        internal bool AllowsDimensions(double d1, double d2)
        {
            if (DoubleUtilities.IsLessOrEqual(d1, this.Length) && DoubleUtilities.IsLessOrEqual(d2, this.Width))
            {
                return true;
            }
            if (DoubleUtilities.IsLessOrEqual(d1, this.Width) && DoubleUtilities.IsLessOrEqual(d2, this.Length))
            {
                return true;
            }
            return false;
        }
    }
}
