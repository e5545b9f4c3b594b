using System;

namespace ICSharpCode.SharpZipLib.Core
{
	/// <summary>
	/// A delegate that is called whenever a <see cref="FileSystemScanner"/> finishes
	/// processing a file.
	/// </summary>
	public delegate void CompletedFileHandler(object sender, ScanEventArgs e);
	
	/// <summary>
	/// A delegate called when a directory processing failure has been detected.
	/// Set <see cref="ScanFailureEventArgs.ContinueRunning"/> to <c>false</c>
	/// to terminate the scan.
	/// </summary>
	public delegate void DirectoryFailureHandler(object sender, ScanFailureEventArgs e);
	
	///	<summary>
	///	A delegate called when a file processing failure has been detected.
	///	Set <see cref="ScanFailureEventArgs.ContinueRunning"/> to <c>false</c> to
	/// terminate the scan.
	/// </summary>
	public delegate void FileFailureHandler(object sender, ScanFailureEventArgs e);
	
	///	<summary>
	///	A delegate that is called whenever a <see cref="FileSystemScanner"/> finishes
	///	processing a directory.
	///	</summary>
	public delegate void ProcessDirectoryHandler(object sender, DirectoryEventArgs e);
	
	///	<summary>
	///	A delegate that is called whenever a <see cref="FileSystemScanner"/> starts processing
	///	a directory.  It can be set to <c>null</c> before calling <see cref="ProcessDirectory"/> if
	///	no action is required.<br/>
	///	Set <see cref="DirectoryEventArgs.ContinueRunning"/> to <c>false</c> to prevent recursion
	///	into the
	///	directory or terminate processing completely.
	///	</summary>
	/// <param name="sender">The source <see cref="DirectoryEventArgs">event arguments</see>.</param>
	/// <param name="e">.including name etc.</param>
	public delegate void ProcessFileHandler(object sender, ScanEventArgs e);
	
	/// <summary>
	/// Delegate invoked before starting to process a file.
	/// </summary>
	/// <param name="sender">The event source.</param>
	/// <param name="e">Event arguments.</param>
	public delegate void ProgressHandler(object sender, ProgressEventArgs e);
}
