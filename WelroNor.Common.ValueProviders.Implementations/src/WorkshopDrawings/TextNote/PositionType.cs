using System;

namespace WelroNor.WorkshopDrawings.TextNote
{
    /// <summary>Sides a text note or cut lies on; several can be combined.</summary>
    [Flags]
    public enum PositionType
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8
    }
}
