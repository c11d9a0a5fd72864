/*
 * Two two-state outcome enums: one for reads, one for validation.
 */
namespace WelroNor.Utilities.XMLUtils
{
	public enum ReadResult
	{
		Success,
		Failed
	}
    public enum ValidationResult
    {
        Success,
        Failed
    }
}
