namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// When Zip64 extensions are used.
	/// </summary>
	public enum UseZip64 : int
	{
		/// <summary>Never.</summary>
		Off = 0,
		/// <summary>Always.</summary>
		On = 1,
		/// <summary>Only when needed.</summary>
		Dynamic = 2,
	}
}
