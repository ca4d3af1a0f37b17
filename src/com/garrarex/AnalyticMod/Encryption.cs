/*
 * Scrambles text and bytes by XOR with a keystream from the 16-bit recurrence key = key * 137 -
 * 17, taking the low byte of each new key. The string methods emit uppercase hex that starts with
 * four digits holding the starting key, so Decrypt can rebuild the same stream. The static methods
 * take the key from the caller and work on byte buffers.
 */
using System;

namespace com.garrarex.AnalyticMod
{
    class Encryption
    {
        const Int32 m_MAX_ENCRYPT_LEN = 128;
        Int16 m_random = 0;

        public Encryption()
        {
            //Get Random number from time
            GetRandomNumber();
        }

        public void GetRandomNumber()
        {
            DateTime t = new DateTime();
            Random rnd = new Random();
            // Truncated to 16 bits. It seeds the next Encrypt and then keeps advancing, so the
            // same text encrypts differently on each call.
            m_random = (short)(rnd.Next() + t.Millisecond);
        }

        public string Encrypt(String inputString)
        {
            Byte[] temp = new Byte[m_MAX_ENCRYPT_LEN + 2];
            string strResult = "";

            temp[0] = (Byte)(m_random >> 8);
            temp[1] = (Byte)(m_random);
            strResult += temp[0].ToString("X2");
            strResult += temp[1].ToString("X2");

            Int32 inputLength = inputString.Length;
            if (inputString.Length > m_MAX_ENCRYPT_LEN - 1) inputLength = m_MAX_ENCRYPT_LEN - 1;

            Int32 loop = inputLength + 1;
            // At least one byte past the text is always written, and at least six bytes in total.
            // Bytes past the text hold the bare key byte. For example, "AB" gives four seed digits
            // plus six bytes, which is 16 hex digits.
            if (loop < 6) loop = 6;

            for (Int32 i = 0; i < loop; i++)
            {
                unchecked
                {
                    // For example, key 17 becomes 2312, and its low byte, 8, is used.
                    m_random = (Int16)(m_random * 137 - 17);
                    temp[i + 2] = (Byte)(m_random);
                    if (inputLength > 0)
                    {
                        int n = 0;
                        n = temp[i + 2] ^ Convert.ToByte(inputString[i]);
                        temp[i + 2] = (Byte)n;
                        inputLength--;
                    }
                    strResult += temp[i + 2].ToString("X2");
                }
            }

            return strResult;
        }

        public string Decrypt(String inputString)
        {
            string strResult = "";
            Int16 m_Key;
            Int32 iTemp;
            Int32 nTemp;
            Int32 size;
            Int32 i;
            string s;

            try
            {
                if (inputString == string.Empty)
                    return String.Empty;

                s = inputString.Substring(0, 2);
                iTemp = Convert.ToInt32(s, 16);

                s = inputString.Substring(2, 2);
                nTemp = Convert.ToInt32(s, 16);

                // Two hex digits make one byte; the two seed bytes are subtracted and the count is
                // capped at 127.
                size = (inputString.Length / 2) - 2;
                if (size > m_MAX_ENCRYPT_LEN - 1) size = m_MAX_ENCRYPT_LEN - 1;

                m_Key = (Int16)((iTemp << 8) | (nTemp & 0xff));

                for (i = 0; i < size; i++)
                {
                    unchecked
                    {
                        s = inputString.Substring((i + 2) * 2, 2);
                        iTemp = Convert.ToInt32(s, 16);

                        // Keeps the same low 16 bits as the step in Encrypt, so both sides produce
                        // the same keystream.
                        m_Key = (Int16)((Int16)(m_Key * 137) - 17);
                        nTemp = (Byte)(m_Key) ^ Convert.ToByte(iTemp);

                        strResult += Convert.ToChar(nTemp);
                        // A bare key byte written by Encrypt decrypts to zero here and ends the
                        // loop.
                        if (nTemp == 0) break;
                    }
                }

                // Drops the final character, which is the zero that ended the loop. A four-digit
                // input leaves nothing to drop, so Substring throws and the catch returns an empty
                // string.
                strResult = strResult.Substring(0, strResult.Length - 1);

                return strResult;
            }
            catch
            {
                return String.Empty;
            }
        }

        /*Static method for encyrpt byte array*/
        public static void Encrypt(int key, byte[] inBuf, int len, ref byte[] outBuf)
        {
            for (int i = 0; i < len; i++)
            {
                key = (short)((short)key * 137 - 17);
                // Past the end of inBuf the output holds the bare key byte, which Decrypt turns
                // back into zero; outBuf must hold at least len bytes.
                if (i < inBuf.Length) outBuf[i] = (byte)((int)key ^ inBuf[i]);
                else outBuf[i] = (byte)(int)key;
            }
        }

        public static void Decrypt(int key, byte[] inBuf, int len, ref byte[] outBuf)
        {
            for (int i = 0; i < len; i++)
            {
                key = (short)((short)key * 137 - 17);
                outBuf[i] = (byte)((int)key ^ inBuf[i]);
            }
        }

    }//Encryption
}
