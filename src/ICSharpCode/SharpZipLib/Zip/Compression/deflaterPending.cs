/*
 * Deflater pending buffer that passes 65536 to its PendingBuffer base.
 */
namespace ICSharpCode.SharpZipLib.Zip.Compression
{
	public class DeflaterPending : PendingBuffer
	{
		public DeflaterPending() : base(65536)
		{
		}
	}
}
