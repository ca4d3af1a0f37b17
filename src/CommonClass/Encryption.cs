/*
 * Turns a string into hex text and back using a 16-bit seed and a keystream. Each key byte is the
 * low byte of a value stepped by v = v * 137 - 17, XORed with one input char wherever there is
 * one. Encrypt writes the seed as the first four hex chars, so Decrypt rebuilds the same stream
 * from the text alone. The constructor draws the seed through GetRandomNumber and Encrypt advances
 * it, so encrypting the same string twice on one instance gives different text.
 */
using System;

namespace CommonClass
{
    class Encryption
    {
        public Encryption()
        {
            GetRandomNumber();
        }

        const int m_MAX_ENCRYPT_LEN = 128;
        short m_random;
        public void GetRandomNumber()
        {
            DateTime dt;
            dt = new DateTime();
            Random rd =new Random();
            // The (short) cast keeps only the low 16 bits of the sum.
            m_random = (short)(rd.Next()+dt.Millisecond);
        }
        public string Encrypt(string inputString)
        {
            int charLengthCount = inputString.Length;             //字符长度计数器
            if (inputString.Length > (m_MAX_ENCRYPT_LEN - 1))      //超过加密长度则被截断
                charLengthCount = (m_MAX_ENCRYPT_LEN - 1);

            // The byte just past the text is always written with no char XORed in, so it decrypts
            // to 0 and marks the end, and short inputs are padded to 6 bytes the same way.
            // Example: "abc" gives 3 + 1 = 4, which is raised to 6, so the output is 4 + 12 = 16
            // hex chars.
            int encryptLen = charLengthCount + 1;            //实际加密长度
            if (encryptLen < 6)
                encryptLen = 6;

            byte[] sourceByte = new byte[m_MAX_ENCRYPT_LEN + 2];  //源码
            string destString = "";

            sourceByte[0] = (byte)(m_random >> 8);           //高八位随机数
            sourceByte[1] = (byte)(m_random);      //低八位随机数
            destString += sourceByte[0].ToString("X2");//高8位转换为16进制字符串
            destString += sourceByte[1].ToString("X2");//低8位转换为16进制字符串

            for (int i = 0; i < encryptLen; i++)          //开始加密
            {
                m_random =(short)( m_random * 137 - 17);

                sourceByte[i + 2] = (byte)m_random;

                if (charLengthCount > 0)
                {
                    int xorCharInt = 0;

                    // Convert.ToByte throws OverflowException for a char above 255, and Encrypt
                    // does not catch it.
                    xorCharInt = sourceByte[i + 2] ^ Convert.ToByte(inputString[i]);  //随机数与源码相异或
                    sourceByte[i + 2] = (byte)xorCharInt;

                    charLengthCount--;
                }
                destString += sourceByte[i + 2].ToString("X2");    //转换为16进制字符串
            }
            return destString;
        }

        public string Decrypt(string inputString)
        {
            try
            {
                if (inputString == string.Empty)    //输入源为空 返回空
                    return string.Empty;

                string destString = "";
                short currentRandom;       
                int readString = 0; 
                int curStringCount;             //源码长度
                int readString2;

                string curString;        //头8位

                curString = inputString.Substring(0, 2); //16进制头高8位
                readString = Convert.ToInt32(curString, 16);

                curString = inputString.Substring(2, 2); //16进制头低8位
                readString2= Convert.ToInt32(curString, 16);

                curStringCount = inputString.Length / 2 - 2;     //去除随机字符

                if (curStringCount > m_MAX_ENCRYPT_LEN)
                    curStringCount = (m_MAX_ENCRYPT_LEN - 1);

                // Example: "FF" and "85" give 0xFF85, which the short cast turns back into the
                // seed -123.
                currentRandom = (short)((readString << 8) | (readString2 & 0xff));//组成16bit随机数

                for (int i = 0; i < curStringCount; i++)
                {
                    curString = inputString.Substring((i + 2) * 2, 2);  //16进制
                    readString = Convert.ToInt32(curString, 16);
                    currentRandom =(short)( currentRandom * 137 - 17);
                    int xorCharInt = ((byte)(currentRandom)) ^ Convert.ToByte(readString);//异或解密

                    destString += Convert.ToChar(xorCharInt);
                    // The first zero byte is the end marker; the Substring below drops it from the
                    // result.
                    if (0 == xorCharInt)
                        break;
                }
                destString = destString.Substring(0, destString.Length - 1);
                return destString;

            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
