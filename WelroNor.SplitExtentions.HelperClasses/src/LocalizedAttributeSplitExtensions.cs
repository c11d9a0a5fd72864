/*
 * A description attribute that stores a key, default text and optional prefix and postfix, and
 * builds its description on each read from those parts.
 */
using System.ComponentModel;

namespace WelroNor.SplitExtentions.HelperClasses
{
  public class LocalizedAttributeSplitExtensions : DescriptionAttribute
  {
    public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue, string prefix, string postfix) :
      base(displayNameKey)
    {
      _defaultValue = defaultValue;
      _prefix = prefix;
      _postfix = postfix;
    }

    /// <summary>
    /// Empty prefix and postfix leave Description as the GetString result alone.
    /// </summary>
    public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue) : this(displayNameKey,
      defaultValue, "", "")
    {
    }

    /// <summary>
    /// DescriptionValue holds the key passed to the base constructor.
    /// </summary>
    public override string Description => _prefix + Ac.Mui.Localization.GetString(DescriptionValue, _defaultValue) +
                                          _postfix;

    private string _defaultValue;
    private string _postfix;
    private string _prefix;
  }
}
