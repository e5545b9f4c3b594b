namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// The step an archive test has reached.
	/// </summary>
	public enum TestOperation : int
	{
		/// <summary>Setting up.</summary>
		Initialising = 0,
		/// <summary>Checking an entry header.</summary>
		EntryHeader = 1,
		/// <summary>Checking entry data.</summary>
		EntryData = 2,
		/// <summary>An entry has been checked.</summary>
		EntryComplete = 3,
		/// <summary>Other checks.</summary>
		MiscellaneousTests = 4,
		/// <summary>Testing is done.</summary>
		Complete = 5,
	}

	/// <summary>
	/// How far testing goes once an error is found.
	/// </summary>
	public enum TestStrategy : int
	{
		/// <summary>Stop at the first error.</summary>
		FindFirstError = 0,
		/// <summary>Report every error.</summary>
		FindAllErrors = 1,
	}

	/// <summary>
	/// Receives progress and messages while an archive is tested.
	/// </summary>
	public delegate void ZipTestResultHandler(TestStatus status, string message);
}
