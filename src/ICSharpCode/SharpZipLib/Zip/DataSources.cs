using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Supplies data for an entry, chosen by entry and name.
	/// </summary>
	public interface IDynamicDataSource
	{
		/// <summary>
		/// Returns the data for the given entry.
		/// </summary>
		Stream GetSource(ZipEntry entry, string name);
	}

	/// <summary>
	/// Supplies data from a single fixed source.
	/// </summary>
	public interface IStaticDataSource
	{
		/// <summary>
		/// Returns the data.
		/// </summary>
		Stream GetSource();
	}
}
