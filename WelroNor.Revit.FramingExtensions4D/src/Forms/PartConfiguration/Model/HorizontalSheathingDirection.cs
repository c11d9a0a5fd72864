namespace WelroNor.Revit.FramingExtensions4D.Forms.PartConfiguration.Model
{
    /// <summary>Direction in which horizontal sheathing is placed when a part is split.</summary>
    public enum HorizontalSheathingDirection
    {
        LeftToRight = 0,
        RightToLeft = 1,
    }
}
