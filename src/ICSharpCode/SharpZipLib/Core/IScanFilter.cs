namespace ICSharpCode.SharpZipLib.Core
{
	/// <summary>
	/// Decides whether a name passes a filter.
	/// </summary>
	public interface IScanFilter
	{
		/// <summary>
		/// Returns true when the name passes the filter.
		/// </summary>
		bool IsMatch(string name);
	}
}
