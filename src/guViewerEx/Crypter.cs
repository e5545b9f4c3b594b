/*
 * Decodes a protected file or stream into a new in-memory stream. The input may start with a
 * header holding a content type and a list of metadata strings. The payload is put back in order
 * by reversing its bytes and then rotating each byte left by one bit. Type and Meta keep the
 * header values from the last decode that found a header.
 */
using System;
using System.IO;

namespace guViewerEx
{
	public class Crypter
	{
		/// <summary>
		/// Set only when a header is found; a decode without a header leaves the values from an
		/// earlier call in place.
		/// </summary>
		private string type;
		private string[] meta;

		public string Type
		{
			get { return type; }
		}

		public string[] Meta
		{
			get { return meta; }
		}

        public Stream DecryptFile(string FileName)
        {
            Stream fs = new MemoryStream(File.ReadAllBytes(FileName));
            BinaryReader br = new BinaryReader(fs);
            int length = (int)fs.Length;
            byte[] tr = new byte[0];
            byte end, tmp;
            // The header is the four signature bytes, three type bytes and one terminator byte,
            // followed by metadata bytes up to the next copy of that terminator.
            if (System.Text.Encoding.Default.GetString(br.ReadBytes(4)) == "%CG/")
            {
                type = System.Text.Encoding.Default.GetString(br.ReadBytes(3));
                end = br.ReadByte();
                tmp = br.ReadByte();
                // The terminator itself is not kept; if it never appears again, ReadByte throws at
                // the end of the data.
                while (tmp != end)
                {
                    Array.Resize(ref tr, tr.Length + 1);
                    tr[tr.Length - 1] = tmp;
                    tmp = br.ReadByte();
                }
                Array.Reverse(tr);
                Decipher(tr, 1, tr.Length);
                meta = System.Text.Encoding.Default.GetString(tr).Split(';');
                // Everything after the header is payload.
                length -= (int)fs.Position;
            }
            else
            {
                // Rewinds so that the four bytes read for the signature count as payload.
                fs.Position = 0;
            }
            byte[] T = br.ReadBytes(length);
            br.Close();
            // Reversing must come before rotating, the same order used for the metadata.
            Invert(T, length);
            Decipher(T, 1, length);
            return new MemoryStream(T);
        }

        public Stream DecryptStream(Stream stream)
        {
            // Decoding always starts from the beginning, wherever the caller left the stream.
            stream.Position = 0;
            BinaryReader br = new BinaryReader(stream);
            int length = (int)stream.Length;
            byte[] tr = new byte[0];
            byte end, tmp;
            if (System.Text.Encoding.Default.GetString(br.ReadBytes(4)) == "%CG/")
            {
                type = System.Text.Encoding.Default.GetString(br.ReadBytes(3));
                end = br.ReadByte();
                tmp = br.ReadByte();
                while (tmp != end)
                {
                    Array.Resize(ref tr, tr.Length + 1);
                    tr[tr.Length - 1] = tmp;
                    tmp = br.ReadByte();
                }
                Array.Reverse(tr);
                Decipher(tr, 1, tr.Length);
                meta = System.Text.Encoding.Default.GetString(tr).Split(';');
                length -= (int)stream.Position;
            }
            else
            {
                stream.Position = 0;
            }
            byte[] T = br.ReadBytes(length);
            Invert(T, length);
            Decipher(T, 1, length);
            return new MemoryStream(T);
        }

		// Reverses array of bytes
		private bool Invert(byte[] T, int len)
		{
			byte r;
			int x;
			// Swaps bytes from both ends toward the middle; for len 5 it swaps 0 with 4 and 1 with
			// 3, and byte 2 stays put.
			int l = len / 2;
			int l2 = len - 1;
			for (x = 0; x < l; x++)
			{
				r = T[x];
				T[x] = T[l2];
				T[l2--] = r;
			}
			return true;
		}

		// Encipher bytes by K bits
		private byte[] Cipher(byte[] T, int K, int len)
		{
			// Rotates each byte of a copy right by K bits, the inverse of Decipher with the same
			// K; a K outside 1 to 7 gives null.
			if (K < 1 || K > 7)
			{
				return null;
			}
			int x, y;
			byte m;
			byte[] C = new byte[len];
			Array.Copy(T, C, len);
			for (x = 0; x < len; x++)
			{
				for (y = 0; y < K; y++)
				{
					m = (byte)(C[x] & 1);
					C[x] >>= 1;
					//Shift 1 right
					if (m != 0)
					{
						// if not set
						if ((C[x] & 128) == 0)
						{
							C[x] = (byte)(C[x] ^ 128);
						}
					}
					else
					{
						//if not set
						C[x] = (byte)(C[x] & 127);
					}
				}
			}
			return C;
		}

		// Decipher bytes by K bits
		private void Decipher(byte[] T, int K, int len)
		{
			byte m;
			for (int x = 0; x < len; x++)
			{
				for (int y = 0; y < K; y++)
				{
					// Keeps the top bit and puts it back in bit 0 after the shift, so the byte
					// rotates left; for example 0x81 becomes 0x03.
					m = (byte)(T[x] & 128);
					T[x] <<= 1;
					//Shift 1 left
					if (m != 0)
					{
						// if not set
						if ((T[x] & 1) == 0)
						{
							T[x] = (byte)(T[x] ^ 1);
						}
					}
					else
					{
						//if not set
						T[x] = (byte)(T[x] & 254);
					}
				}
			}
		}
	}
}
