/*
 * Checks a license authorization code against a device's serial number and hardware identity, and
 * stores that code in a file named after the model. Authorization first trims the serial to 8
 * bytes and saves it with the encrypted identity (SetSNHI). GetEncryptedAC then combines the
 * decrypted identity with the serial in a rotating byte sum (CalculateRawAC) and encrypts the
 * 8-byte result with Blowfish under m_FACKey (EncryptAC). Last, Authorization compares that code
 * with the one the customer supplied. SetModelName must run before the file methods, because it
 * builds m_acFileName, which WriteAuthorizationCodeToFile, ReadAuthorizationCodeFromFile and
 * RemoveACFile all use.
 */
namespace VV
{
    using System;
    using System.Data;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;
    using LangTranslationLib;
    using MelveTix;

    class AuthorizeCode
    {
        /// <summary>
        /// Blowfish key used by EncryptAC; its length must match the 16 that EncryptAC passes to
        /// blf_key.
        /// </summary>
        private byte[] m_FACKey = new byte[16];
        private byte[] m_FunRegKey = new byte[16];
        private string m_modelName = string.Empty;
        private string m_acFileName = string.Empty;

        /// <summary>
        /// Serial reduced to 8 bytes by SetSNHI and read by GetEncryptedAC, so SetSNHI has to run
        /// first.
        /// </summary>
        private byte[] _rawSerialNumber = new byte[8];
        /// <summary>
        /// Caller's hardware identity, still encrypted; it is decrypted only in a scratch copy
        /// inside CalculateRawAC.
        /// </summary>
        private byte[] _encryptedHI = new byte[8];

        public AuthorizeCode()
        {
            // Init key for encryption
            this.InitEncryptionKey();
        }

        /// <summary>
        /// Both keys come from fixed 16-character strings of ASCII characters, so GetEncoding(0)
        /// yields one byte per character and exactly 16 key bytes.
        /// </summary>
        private void InitEncryptionKey()
        {
            string keyStr = "YOUR_FAC_KEY_16B";
            System.Text.Encoding asciiEncoding = System.Text.Encoding.GetEncoding(0);
            this.m_FACKey = asciiEncoding.GetBytes(keyStr);

            keyStr = "YOUR_UNREG_KEY16";
            this.m_FunRegKey = asciiEncoding.GetBytes(keyStr);
        }

        /// <summary>
        /// Swaps each digit and ASCII letter for a fixed replacement character, and turns every
        /// other character into '\0'. The lookup is case-sensitive, so upper and lower case of a
        /// letter map independently.
        /// </summary>
        private char SdMapTable(char cIn)
        {
            char cOut = '\0';
            switch (cIn)
            {
                case '0':
                    cOut = 'F';
                    break;
                case '1':
                    cOut = 'l';
                    break;
                case '2':
                    cOut = 'E';
                    break;
                case '3':
                    cOut = 'i';
                    break;
                case '4':
                    cOut = 'd';
                    break;
                case '5':
                    cOut = 'J';
                    break;
                case '6':
                    cOut = 'R';
                    break;
                case '7':
                    cOut = '5';
                    break;
                case '8':
                    cOut = 'X';
                    break;
                case '9':
                    cOut = 'j';
                    break;
                case 'A':
                    cOut = 'I';
                    break;
                case 'B':
                    cOut = 'n';
                    break;
                case 'C':
                    cOut = 'Y';
                    break;
                case 'D':
                    cOut = 'v';
                    break;
                case 'E':
                    cOut = 'Z';
                    break;
                case 'F':
                    cOut = '1';
                    break;
                case 'G':
                    cOut = 'a';
                    break;
                case 'H':
                    cOut = 'b';
                    break;
                case 'I':
                    cOut = 'Q';
                    break;
                case 'J':
                    cOut = 'm';
                    break;
                case 'K':
                    cOut = 'k';
                    break;
                case 'L':
                    cOut = '2';
                    break;
                case 'M':
                    cOut = 'W';
                    break;
                case 'N':
                    cOut = 'w';
                    break;
                case 'O':
                    cOut = '3';
                    break;
                case 'P':
                    cOut = 'x';
                    break;
                case 'Q':
                    cOut = 'S';
                    break;
                case 'R':
                    cOut = 't';
                    break;
                case 'S':
                    cOut = '0';
                    break;
                case 'T':
                    cOut = 'u';
                    break;
                case 'U':
                    cOut = 'A';
                    break;
                case 'V':
                    cOut = 'y';
                    break;
                case 'W':
                    cOut = 'r';
                    break;
                case 'X':
                    cOut = 'G';
                    break;
                case 'Y':
                    cOut = '9';
                    break;
                case 'Z':
                    cOut = 'K';
                    break;
                case 'a':
                    cOut = 'H';
                    break;
                case 'b':
                    cOut = 'r';
                    break;
                case 'c':
                    cOut = 'B';
                    break;
                case 'd':
                    cOut = 'T';
                    break;
                case 'e':
                    cOut = 'c';
                    break;
                case 'f':
                    cOut = '6';
                    break;
                case 'g':
                    cOut = 'g';
                    break;
                case 'h':
                    cOut = 'M';
                    break;
                case 'i':
                    cOut = 'q';
                    break;
                case 'j':
                    cOut = 'z';
                    break;
                case 'k':
                    cOut = 'h';
                    break;
                case 'l':
                    cOut = 'L';
                    break;
                case 'm':
                    cOut = 'o';
                    break;
                case 'n':
                    cOut = 'U';
                    break;
                case 'o':
                    cOut = 'f';
                    break;
                case 'p':
                    cOut = '7';
                    break;
                case 'q':
                    cOut = 'V';
                    break;
                case 'r':
                    cOut = 'C';
                    break;
                case 's':
                    cOut = 'O';
                    break;
                case 't':
                    cOut = '8';
                    break;
                case 'u':
                    cOut = 'e';
                    break;
                case 'v':
                    cOut = 'D';
                    break;
                case 'w':
                    cOut = 'p';
                    break;
                case 'x':
                    cOut = '4';
                    break;
                case 'y':
                    cOut = 'N';
                    break;
                case 'z':
                    cOut = 'P';
                    break;
                default:
                    cOut = '\0';
                    break;
            }
            return cOut;
        }

        /// <summary>
        /// Passes every character of modelName through SdMapTable, appends the result to
        /// m_modelName, and builds the authorization file path from it. A backslash is inserted
        /// after ApplicationDrive, so "C:" gives C:\TE&lt;mapped name&gt;Ac.bin. modelName must not
        /// be null, because ToCharArray is called on it.
        /// </summary>
        public void SetModelName(string modelName, string ApplicationDrive)
        {
            char[] charArray = modelName.ToCharArray();
            for (int i = 0; i < modelName.Length; i++)
            {
                this.m_modelName += this.SdMapTable(charArray[i]);
            }

            this.m_acFileName = ApplicationDrive + "\\TE" + this.m_modelName + "Ac.bin";
        }

        /// <summary>
        /// Deletes the file whose path SetModelName built; when that file does not exist, the call
        /// does nothing.
        /// </summary>
        public void RemoveACFile()
        {
            if (File.Exists(this.m_acFileName))
            {
                File.Delete(this.m_acFileName);
            }
        }

        /// <summary>
        /// Process alphabetic SN num and HI
        /// Rule:
        ///     8 byte SN => 2680200101Uxxxxx (alphabetic)
        ///     => 26 Network Option[3],Digit[3],Year[2],Model[2],
        ///     => 8 byte alphabetic SN => 0x 26 8 0 2 0 1 0 1 5 5 0 0 0 0 0 0
        ///                                                               ^ ^
        ///                                                      Just start with 10 position
        /// </summary>
        private void SetSNHI(byte[] serialNumber, byte[] encryptedHI)
        {
            // Keeps serial bytes 0-1 and 10-15 and skips bytes 2-9, so serialNumber must hold at
            // least 16 bytes and encryptedHI at least 8, or Array.Copy throws. For a 16-byte
            // serial s, the result is s[0], s[1], s[10] through s[15].
            byte[] tmpSN = new byte[8];
            Array.Copy(serialNumber, 0, tmpSN, 0, 2);
            Array.Copy(serialNumber, 10, tmpSN, 2, 6);

            Array.Copy(tmpSN, 0, this._rawSerialNumber, 0, 8);

            Array.Copy(encryptedHI, 0, this._encryptedHI, 0, 8);
        }

        /// <summary>
        /// Calculate raw authorization code
        /// SN (6 bytes) => Calculated to an 8 byte
        ///              => (encript with 8 bytes key)
        ///              => gen AC
        /// </summary>
        private void CalculateRawAC(ref byte[] rawAC, byte[] rawSerialNum, byte[] encryptedHI)
        {
            byte[] tmpAC = new byte[8];
            ulong sum;

            byte[] tmpEncryptedHI = new byte[8];
            // DecryptHI is handed a private copy, so _encryptedHI keeps its encrypted bytes and
            // each call starts from the same input.
            Array.Copy(encryptedHI, 0, tmpEncryptedHI, 0, 8);

            HardwareIdentity hi = new HardwareIdentity();
            hi.DecryptHI(ref tmpEncryptedHI);

            for (int i = 0; i < 8; i++)
            {
                tmpAC[i] = 0;
            }

            // Byte i of the code is the sum over j = 0..7 of (serial[(i + j) mod 8] × identity[j])
            // mod 256, truncated to 8 bits; each row rotates the serial left by i. Example: a
            // serial of all 1s and an identity of all 2s give products of 2, a sum of 16, and
            // every code byte equal to 16. tmpAC[i] is rewritten on each inner step, so only the
            // value after j = 7 remains.
            for (int i = 0; i < 8; i++)
            {
                sum = 0;
                for (int j = 0; j < 8; j++)
                {
                    // Both bytes are promoted to int, and * and % bind left to right, so each
                    // product is reduced mod 256 before it is added; the sum never exceeds 8 × 255
                    // = 2040.
                    sum += (ulong)(rawSerialNum[(j + i) % 8] * tmpEncryptedHI[j] % 256);
                    tmpAC[i] = (byte)(sum);
                }
            }

            Array.Copy(tmpAC, 0, rawAC, 0, 8);
        }

        /// <summary>
        /// Depends on the state set by SetSNHI. It computes and encrypts the code in one scratch
        /// array, then copies 8 bytes out, so encryptedAC needs room for at least 8.
        /// </summary>
        private void GetEncryptedAC(ref byte[] encryptedAC)
        {
            byte[] tmpAC = new byte[8];
            this.CalculateRawAC(ref tmpAC, this._rawSerialNumber, this._encryptedHI);
            this.EncryptAC(ref tmpAC);
            Array.Copy(tmpAC, 0, encryptedAC, 0, 8);
        }

        // Encrypt 8 bytes raw AC by FACKey
        private void EncryptAC(ref byte[] rawAC)
        {
            ulong[] tmpAC = new ulong[2];
            byte[] tmpByte = new byte[8];
            blf_ctx ctx = new blf_ctx();
            Blowfish bf = new Blowfish();

            // The key schedule is rebuilt from m_FACKey on every call, so ctx carries nothing from
            // one call to the next.
            bf.blf_key(ref ctx, ref this.m_FACKey, 16);

            // Packs the 8 bytes big-endian into two 32-bit halves held in ulongs: bytes 0-3 go to
            // tmpAC[0] and bytes 4-7 go to tmpAC[1], with the lower index in the higher bits.
            // Bytes 01 02 03 04 05 06 07 08 become 0x01020304 and 0x05060708.
            for (int i = 0; i < 4; i++)
            {
                tmpAC[1] |= (((ulong)rawAC[7 - i]) << (i * 8));
                tmpAC[0] |= (((ulong)rawAC[3 - i]) << (i * 8));
            }

            bf.blf_enc(ref ctx, ref tmpAC, 1);

            // Unpacks in the same big-endian order: i = 0 takes tmpAC[0] >> 24 and i = 5 takes
            // tmpAC[1] >> 16. The byte cast keeps only the low 8 bits after the shift, so bits
            // above the low 32 of a half never reach the output.
            for (int i = 0; i < 8; i++)
            {
                tmpByte[i] = (byte)(tmpAC[i / 4] >> ((3 - (i % 4)) * 8));
            }

            Array.Copy(tmpByte, rawAC, 8);
        }

        /// <summary>
        /// Authorize customer reg code with local reg code
        /// </summary>
        public bool Authorization(byte[] sn, byte[] hi, byte[] encryptedAC)
        {
            // Every call overwrites the stored serial and identity with sn and hi before the
            // expected code is recomputed.
            byte[] localAC = new byte[8];
            this.SetSNHI(sn, hi);
            this.GetEncryptedAC(ref localAC);

            // Compare with customer reg code
            bool isAuth = true;
            // The result is true only when the first 8 bytes of encryptedAC all equal the local
            // code; any further bytes are ignored. After the first mismatch, && skips the
            // remaining comparisons, but the loop still runs to 8.
            for (int i = 0; i < 8; i++)
            {
                isAuth = isAuth && (localAC[i] == encryptedAC[i]);
            }

            return isAuth;
        }

        /// <summary>
        /// Write AC to the device's authorization file
        /// </summary>
        public bool WriteAuthorizationCodeToFile(byte[] AC)
        {
            FileStream acFile = null;
            bool isSuccess = true;

            try
            {
                AsyncLogWriter.logMessage(this, "Open auth code file=" + this.m_acFileName);
                // An existing file is opened without truncation, so bytes outside the written
                // range are preserved; otherwise a new file is created.
                if (File.Exists(this.m_acFileName))
                {
                    acFile = new FileStream(this.m_acFileName, FileMode.Open, FileAccess.Write);
                    AsyncLogWriter.logMessage(this, "Write auth code file");
                }
                else
                {
                    acFile = new FileStream(this.m_acFileName, FileMode.Create, FileAccess.Write);
                    AsyncLogWriter.logMessage(this, "Create auth code file");
                }

                // The code occupies bytes 16-31 of the file. AC must hold at least 16 bytes, or
                // Write throws and the method returns false.
                acFile.Seek(16, SeekOrigin.Begin);
                acFile.Write(AC, 0, 16);
            }
            catch
            {
                // Every exception, including a failure to open or create the file, is reported
                // only as a false return.
                isSuccess = false;
            }

            // Close file
            if (acFile != null)
            {
                // Reached on both success and failure, because the catch handles every exception.
                acFile.Close();
            }

            return isSuccess;
        }

        /// <summary>
        /// Fills AC with the 16 bytes that WriteAuthorizationCodeToFile stores at offset 16. A
        /// missing file is not a failure: AC is left unchanged and true is returned. If the file is
        /// shorter than 32 bytes, only the bytes present are read and the rest of AC keeps its
        /// earlier contents.
        /// </summary>
        public bool ReadAuthorizationCodeFromFile(ref byte[] AC)
        {
            FileStream acFile = null;
            bool isSuccess = true;

            try
            {
                if (File.Exists(this.m_acFileName))
                {
                    acFile = new FileStream(this.m_acFileName, FileMode.Open, FileAccess.Read);

                    acFile.Seek(16, SeekOrigin.Begin);
                    acFile.Read(AC, 0, 16);
                }
            }
            catch
            {
                isSuccess = false;
            }

            // Close file
            if (acFile != null)
            {
                acFile.Close();
            }

            return isSuccess;
        }
    }
}
