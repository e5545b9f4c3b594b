namespace ICSharpCode.SharpZipLib.Zip.Compression
{
	/// <summary>
	/// Strategy used by the deflater.
	/// </summary>
	public enum DeflateStrategy : int
	{
		/// <summary>Standard behaviour.</summary>
		Default = 0,
		/// <summary>Tuned for filtered data.</summary>
		Filtered = 1,
		/// <summary>Huffman coding only.</summary>
		HuffmanOnly = 2,
	}
}
