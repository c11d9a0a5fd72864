namespace WelroNor.Revit.FramingExtensions4D.Classes.Mark
{
    public enum StudType
    {
        /// <summary>
        /// INVALID is -1, so TopStud is 0, the value of an unset StudType.
        /// </summary>
        INVALID = -1,
        TopStud,
        BottomStud,
        KingStud,
        HeaderStud,
        SillStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomCripleStud,
        TopCrippleStud,
        BottomTrimmerStud,
        TopSupportHeaderStud,
        NoggingStud,
        VerticalStud,
    }
}
