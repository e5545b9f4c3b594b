/*
 * Derives a 12-byte key block from a non-empty seed. Three 32-bit values start from fixed
 * constants, and each seed byte updates them in turn through a CRC-32 step and integer arithmetic.
 * The final three values are then written out byte by byte. The class derives from
 * SymmetricAlgorithm but is abstract, and adds only this static method.
 */
using System;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Checksums;

namespace ICSharpCode.SharpZipLib.Encryption
{
	/// <summary>
	/// PkzipClassic embodies the classic or original encryption facilities used in Pkzip archives.
	/// While it has been superceded by more recent and more powerful algorithms, its still in use and
	/// is viable for preventing casual snooping
	/// </summary>

	public abstract class PkzipClassic : SymmetricAlgorithm
	{
		/// <summary>
		/// Generates new encryption keys 
		/// </summary>
		/// <param name="seed">The source of key generation.</param>
		/// <returns>A byte array of new encryption keys.</returns>
		public static byte[] GenerateKeys(byte[] seed)
		{
			if ( seed == null )
			{
				throw new ArgumentNullException("seed");
			}

			if ( seed.Length == 0 )
			{
				throw new ArgumentException("Length is zero", "seed");
			}

			uint[] newKeys = new uint[] {
											0x12345678,
											0x23456789,
											0x34567890 };

			// The order inside the loop matters: key 0 takes the seed byte, key 1 takes the new
			// low byte of key 0, and key 2 takes the top byte of the new key 1. The uint
			// arithmetic wraps on overflow in the default unchecked context.
			for (int i = 0; i < seed.Length; ++i) {
				newKeys[0] = Crc32.ComputeCrc32(newKeys[0], seed[i]);
				newKeys[1] = newKeys[1] + (byte)newKeys[0];
				newKeys[1] = newKeys[1] * 134775813 + 1;
				newKeys[2] = Crc32.ComputeCrc32(newKeys[2], (byte)(newKeys[1] >> 24));
			}
			
			// Each key is written least significant byte first, keys in the order 0, 1, 2, so
			// result[0] to result[3] hold key 0.
			var result = new byte[12];
			result[0] = (byte)(newKeys[0] & 0xff);
			result[1] = (byte)((newKeys[0] >> 8) & 0xff);
			result[2] = (byte)((newKeys[0] >> 16) & 0xff);
			result[3] = (byte)((newKeys[0] >> 24) & 0xff);
			result[4] = (byte)(newKeys[1] & 0xff);
			result[5] = (byte)((newKeys[1] >> 8) & 0xff);
			result[6] = (byte)((newKeys[1] >> 16) & 0xff);
			result[7] = (byte)((newKeys[1] >> 24) & 0xff);
			result[8] = (byte)(newKeys[2] & 0xff);
			result[9] = (byte)((newKeys[2] >> 8) & 0xff);
			result[10] = (byte)((newKeys[2] >> 16) & 0xff);
			result[11] = (byte)((newKeys[2] >> 24) & 0xff);
			return result;
		}
	}
}
