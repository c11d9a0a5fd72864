namespace WelroNor.WorkshopDrawings.TextNote
{
    /// <summary>The text note settings shared by a rule; passed on as it is.</summary>
    public class TextNoteGeneralSettings
    {
    }
}
