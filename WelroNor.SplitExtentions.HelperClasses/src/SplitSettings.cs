namespace WelroNor.SplitExtentions
{
  /// <summary>Settings of a special split layout; the part configuration's split page edits it.</summary>
  public class SplitSettings
  {
  }
}
