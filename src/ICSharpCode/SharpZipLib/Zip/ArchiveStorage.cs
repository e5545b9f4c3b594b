using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// How an archive is written when it is updated.
	/// </summary>
	public enum FileUpdateMode : int
	{
		/// <summary>
		/// Changes go to a temporary copy first.
		/// </summary>
		Safe = 0,
		/// <summary>
		/// Changes go straight to the archive.
		/// </summary>
		Direct = 1,
	}

	/// <summary>
	/// Storage used while an archive is being updated.
	/// </summary>
	public interface IArchiveStorage
	{
		/// <summary>
		/// The update mode of this storage.
		/// </summary>
		FileUpdateMode UpdateMode { get; }

		/// <summary>
		/// Returns a stream for temporary output.
		/// </summary>
		Stream GetTemporaryOutput();

		/// <summary>
		/// Turns the temporary output into the final archive.
		/// </summary>
		Stream ConvertTemporaryToFinal();

		/// <summary>
		/// Makes a temporary copy of a stream.
		/// </summary>
		Stream MakeTemporaryCopy(Stream stream);

		/// <summary>
		/// Returns a stream for updating in place.
		/// </summary>
		Stream OpenForDirectUpdate(Stream stream);

		/// <summary>
		/// Releases the storage.
		/// </summary>
		void Dispose();
	}
}
