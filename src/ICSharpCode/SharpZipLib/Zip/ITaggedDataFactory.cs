namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Builds tagged extra data from raw bytes.
	/// </summary>
	internal interface ITaggedDataFactory
	{
		/// <summary>
		/// Creates tagged data for a tag from part of a buffer.
		/// </summary>
		ITaggedData Create(short tag, byte[] data, int offset, int count);
	}
}
