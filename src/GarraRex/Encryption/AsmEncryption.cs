/*
 * Scrambles bytes with a keystream derived from a 32-bit seed and writes each result as two
 * uppercase hex ASCII characters; DecryptWithKey reverses this. Both methods build the seed from
 * the first four key bytes in the same way and step it once per byte, so decryption matches only
 * with the same key and a start from the first byte.
 */
using System;
using System.Text;

namespace GarraRex.Encryption
{
	class ASMEncryption
	{
        public const int N_RANDOM_KEY = ~0x47622E;

        public static byte[] EncryptWithKey(byte[] extKey, byte[] inString, int length)
        {
            byte[] encryptedData = new byte[length * 2];
            int nRand = 0;

            // The first four key bytes form the seed, most significant first, so the key needs at
            // least four bytes.
            nRand += (extKey[0] & 0xFF) << 24;
            nRand += (extKey[1] & 0xFF) << 16;
            nRand += (extKey[2] & 0xFF) << 8;
            nRand += (extKey[3] & 0xFF);

            for (int i = 0; i < length; i++)
            {
                // Each step multiplies by 137, then subtracts the sign-extended top byte and 17,
                // wrapping in int. The byte cast below keeps bits 3 to 10 of the result as the
                // keystream byte.
                nRand = nRand * 137 - (nRand >> 24) - 17;
                byte val = (byte)((nRand >> 3) ^ inString[i]);

                // Each byte becomes two hex digits: for example, 0x3C becomes "3C", stored as the
                // bytes 0x33 and 0x43. The output is therefore always twice length.
                byte[] temp = new System.Text.ASCIIEncoding().GetBytes(val.ToString("X2"));

                encryptedData[2 * i] = temp[0];
                encryptedData[2 * i + 1] = temp[1];
            }

            return encryptedData;
        }

        public static byte[] DecryptWithKey(byte[] extKey, byte[] inString, int length)
        {
            byte[] decryptedData = new byte[length / 2];
            int nRand = 0;

            nRand += (extKey[0] & 0xFF) << 24;
            nRand += (extKey[1] & 0xFF) << 16;
            nRand += (extKey[2] & 0xFF) << 8;
            nRand += (extKey[3] & 0xFF);

            for (int i = 0; i < length; i += 2)
            {
                byte val, val2;
                byte[] temp = new byte[2];

                Array.Copy(inString, i, temp, 0, 2);

                // 0-F -> 0000-1111
                char ascii = '7';
                // Digits subtract '0' and anything else subtracts '7' (55). Only uppercase 'A' to
                // 'F' map to 10 to 15, which matches what EncryptWithKey writes.
                if (temp[0] >= '0' && temp[0] <= '9') ascii = '0';

                val = (byte)(temp[0] - ascii);

                // 0-F -> 0000-1111
                ascii = '7';
                if (temp[1] >= '0' && temp[1] <= '9') ascii = '0';

                val2 = (byte)(temp[1] - ascii);
                val <<= 4;
                val |= val2;

                int cipherByte =val;
                nRand = nRand * 137 - (nRand >> 24) - 17;
                // This XORs back the same keystream byte that encryption used. The UInt16 casts
                // leave the low byte, which is the only part kept, unchanged.
                cipherByte = (UInt16)(nRand >> 3) ^ (UInt16)cipherByte;
                decryptedData[i / 2] = (byte)cipherByte;

            }
            return decryptedData;
        }

	}
}
