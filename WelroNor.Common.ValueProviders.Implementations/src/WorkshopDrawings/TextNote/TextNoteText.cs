namespace WelroNor.WorkshopDrawings.TextNote
{
    /// <summary>The text note settings of a dimension; passed on as it is.</summary>
    public class TextNoteText
    {
    }
}
