using System;
using System.Runtime.Serialization;

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Represents exceptions specific to Zip classes and code.
	/// </summary>
	[Serializable]
	public class ZipException : SharpZipBaseException
	{
		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> holding the serialized object data.</param>
		/// <param name="context">The <see cref="StreamingContext"/> describing the source or destination.</param>
		protected ZipException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ZipException"></see> class.
		/// </summary>
		public ZipException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ZipException"></see> class with a specified error message.
		/// </summary>
		/// <param name="message">A message describing the exception.</param>
		public ZipException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ZipException"></see> class with a specified
		/// error message and the exception that caused it.
		/// </summary>
		/// <param name="message">A message describing the exception.</param>
		/// <param name="exception">The inner exception.</param>
		public ZipException(string message, Exception exception) : base(message, exception)
		{
		}
	}
}
