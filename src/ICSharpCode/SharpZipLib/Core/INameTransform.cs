namespace ICSharpCode.SharpZipLib.Core
{
	/// <summary>
	/// Converts file and directory names.
	/// </summary>
	public interface INameTransform
	{
		/// <summary>
		/// Converts a file name.
		/// </summary>
		string TransformFile(string name);

		/// <summary>
		/// Converts a directory name.
		/// </summary>
		string TransformDirectory(string name);
	}
}
