namespace Nini.Ini
{
	/// <summary>
	/// The dialect of an INI file.
	/// </summary>
	public enum IniFileType : int
	{
		Standard = 0,
		PythonStyle = 1,
		SambaStyle = 2,
		MysqlStyle = 3,
		WindowsStyle = 4,
	}

	/// <summary>
	/// State of an INI reader.
	/// </summary>
	public enum IniReadState : int
	{
		Closed = 0,
		EndOfFile = 1,
		Error = 2,
		Initial = 3,
		Interactive = 4,
	}

	/// <summary>
	/// Kind of an INI line.
	/// </summary>
	public enum IniType : int
	{
		Section = 0,
		Key = 1,
		Empty = 2,
	}

	/// <summary>
	/// State of an INI writer.
	/// </summary>
	public enum IniWriteState : int
	{
		Start = 0,
		BeforeFirstSection = 1,
		Section = 2,
		Closed = 3,
	}
}
