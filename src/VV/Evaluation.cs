/*
 * Keeps an evaluation record (installation date, last-run date and four check bytes) in three
 * copies: a registry value, a file in the Windows system folder and a file on the application
 * drive. Each copy is 32 bytes: the 16-byte plain record, then the same record encrypted with
 * AppendedKey, with the whole 32 bytes then encrypted again under a storage key through the
 * Blowfish class. Reading removes both layers and accepts a copy only if its two halves match.
 * SetModelName must run first, because it sets the registry value name and both file paths.
 * CheckEvaluationValidity reads all three copies, picks one and judges the period;
 * CreateEvaluationRecord writes all three, while RunningUpdate and ChangeInstallationDate rewrite
 * only the application-drive file.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

using Microsoft.Win32;

namespace VV
{
    class Evaluation
    {
        /// <summary>
        /// The 16-byte plain record: the six UInt16 date parts sit low byte first at offsets 0-11
        /// and CheckDigit fills offsets 12-15. The methods below treat a zero year as meaning there
        /// are no usable dates.
        /// </summary>
        public struct EVALUATIONFILE
        {
            public UInt16 usInstallationYear;
            public UInt16 usInstallationMonth;
            public UInt16 usInstallationDay;

            public UInt16 usLastRunningYear;
            public UInt16 usLastRunningMonth;
            public UInt16 usLastRunningDay;
            /// <summary>
            /// Must be allocated with at least four bytes before a record is encoded from it or
            /// decoded into it, since both index it directly; CreateEvaluationRecord and
            /// CheckEvaluationValidity create it as four zero bytes.
            /// </summary>
            public byte[] CheckDigit;
        };

        /// <summary>
        /// Mapped name set by SetModelName; GetDateFromRegistry looks for a registry value with
        /// exactly this name, so it stays empty until SetModelName runs.
        /// </summary>
        private String m_modelName = String.Empty;
        /// <summary>
        /// Whole days from installation to now, set by CheckEvaluationValidity only when the chosen
        /// record has non-zero years; otherwise it keeps its previous value, 0 on a new instance.
        /// </summary>
        public int m_nDayDifference;
        /// <summary>
        /// Both paths are set by SetModelName; while they are empty, opening either file throws and
        /// the surrounding catch swallows it.
        /// </summary>
        private String FrootDirFileName = String.Empty;
        private String FsysDirFileName = String.Empty;

        /// <summary>
        /// These success codes are never assigned, so both keep the default 0, which differs from
        /// every failure code from 100 to 105.
        /// </summary>
        private Int32 REGISTRY_KEY_VALID;
        private Int32 FILE_DATA_VALID;

        private String ANSI_MAIN_KEY = @"ScaccessProperties";
        private String ANSI_SUB_KEY = @"EdParameter";
        private Int32 REGISTRY_KEY_NOT_EXIST = 100;
        private Int32 REGISTRY_KEY_CORRUPTED = 101;

        private Int32 FILE_NOT_FOUND = 103;

        private Int32 FILE_CORRUPTED = 104;
        /// <summary>
        /// Public results of CheckEvaluationValidity, which callers compare against.
        /// </summary>
        public Int32 EVALUATION_DATA_NOT_EXIST = 105;
        public Int32 EVALUATION_EXPIRED = 108;
        public Int32 EVALUATION_CONTINUE = 109;
        /// <summary>
        /// The constructor replaces all four arrays, so their key length is the byte count of the
        /// encoded strings, not the 16 allocated here.
        /// </summary>
        private byte[] AppendedKey = new byte[16];
        private byte[] RootFileKey = new byte[16];
        private byte[] SystemFileKey = new byte[16];
        private byte[] RegistryKey = new byte[16];

        public Evaluation()
        {
            FrootDirFileName = "";
            FsysDirFileName = "";
            m_modelName = "";

            String tempKey = "YOUR_APPENDED_KEY";
            // Encoding.GetEncoding(0) is the system default ANSI code page, so the key bytes
            // follow that code page.
            System.Text.Encoding ANSI = System.Text.Encoding.GetEncoding(0);
            AppendedKey = ANSI.GetBytes(tempKey);

            // One string yields the three storage keys as separate arrays, so the three stored
            // copies are encrypted alike.
            tempKey = "YOUR_STORAGE_KEY";
            RootFileKey = ANSI.GetBytes(tempKey);
            SystemFileKey = ANSI.GetBytes(tempKey);
            RegistryKey = ANSI.GetBytes(tempKey);
        }

        /// <summary>
        /// Returns REGISTRY_KEY_NOT_EXIST when the key or value is missing or reading throws (the
        /// exception is logged), REGISTRY_KEY_CORRUPTED when the halves differ, and otherwise fills
        /// evf and returns REGISTRY_KEY_VALID.
        /// </summary>
        private int GetDateFromRegistry(ref EVALUATIONFILE evf)
        {
            // 32 bytes is four 8-byte blocks, the size BFDecrypt processes below.
            byte[] KeyBuffer = new byte[32];
            byte[] encFirstHalf = new byte[16];
            byte[] encSecondHalf = new byte[16];
            bool keyExist = false;

            String SubKey = String.Empty;

            try
            {
                SubKey = ANSI_MAIN_KEY + "\\" + ANSI_SUB_KEY;
                using (RegistryKey rk = Registry.ClassesRoot.OpenSubKey(SubKey))
                {
                    if (rk == null)
                    {
                        return REGISTRY_KEY_NOT_EXIST;
                    }

                    // Scanning the value names first lets a missing value end in
                    // REGISTRY_KEY_NOT_EXIST instead of falling through to the default passed to
                    // GetValue.
                    String[] valueNames = rk.GetValueNames();

                    foreach (String valueName in valueNames)
                    {
                        if (valueName == m_modelName)
                        {
                            keyExist = true;
                            KeyBuffer = (byte[])rk.GetValue(m_modelName, (object)0);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
                return REGISTRY_KEY_NOT_EXIST;
            }

            if (!keyExist) return REGISTRY_KEY_NOT_EXIST;

            // Removes the outer layer over all 32 bytes; afterwards bytes 0-15 are the plain
            // record and bytes 16-31 are still the inner ciphertext.
            BFDecrypt(KeyBuffer, 4, RegistryKey, (uint)(RegistryKey.Length));

            Array.Copy(KeyBuffer, 0, encFirstHalf, 0, 16);
            Array.Copy(KeyBuffer, 16, encSecondHalf, 0, 16);

            // Removes the inner layer (two blocks, 16 bytes) under AppendedKey; for an intact copy
            // this reproduces the first half exactly.
            BFDecrypt(encSecondHalf, 2, AppendedKey, (uint)(AppendedKey.Length));

            // Every one of the 16 bytes must match; a single difference returns
            // REGISTRY_KEY_CORRUPTED and leaves evf untouched.
            bool validity = true;
            for (int i = 0; i < 16; i++)
            {
                validity = validity && ( encSecondHalf[i] == encFirstHalf[i] );
            }

            if (!validity) return REGISTRY_KEY_CORRUPTED;

            // Reassembles each value low byte first: bytes 0xE8 then 0x07 give 0x07E8, which is
            // 2024.
            evf.usInstallationYear = (UInt16)encFirstHalf[0];
            evf.usInstallationYear = (UInt16)(evf.usInstallationYear | (encFirstHalf[1] << 8));
            evf.usInstallationMonth = (UInt16)encFirstHalf[2];
            evf.usInstallationMonth = (UInt16)(evf.usInstallationMonth | (encFirstHalf[3] << 8));
            evf.usInstallationDay = (UInt16)encFirstHalf[4];
            evf.usInstallationDay = (UInt16)(evf.usInstallationDay | (encFirstHalf[5] << 8));

            evf.usLastRunningYear = (UInt16)encFirstHalf[6];
            evf.usLastRunningYear = (UInt16)(evf.usLastRunningYear | (encFirstHalf[7] << 8));
            evf.usLastRunningMonth = (UInt16)encFirstHalf[8];
            evf.usLastRunningMonth = (UInt16)(evf.usLastRunningMonth | (encFirstHalf[9] << 8));
            evf.usLastRunningDay = (UInt16)encFirstHalf[10];
            evf.usLastRunningDay = (UInt16)(evf.usLastRunningDay | (encFirstHalf[11] << 8));

            // Needs evf.CheckDigit already allocated; because the caller allocates it as zeros,
            // the |= on the later bytes acts as a plain copy.
            evf.CheckDigit[0] = encFirstHalf[12];
            evf.CheckDigit[1] |= encFirstHalf[13];
            evf.CheckDigit[2] |= encFirstHalf[14];
            evf.CheckDigit[3] |= encFirstHalf[15];

            return REGISTRY_KEY_VALID;
        }

        /// <summary>
        /// Decrypts uiNumberOfBlocks 8-byte blocks of EncryptedData in place, so the array must
        /// hold at least 8 × uiNumberOfBlocks bytes. Each group of 4 bytes becomes one 32-bit word
        /// in a UInt64 slot, which is why there are two slots per block.
        /// </summary>
        private void BFDecrypt(byte[] EncryptedData,
                                UInt32 uiNumberOfBlocks,
                                byte[] Key,
                                UInt32 uiKeyLength)
        {
            UInt64[] inputData = new UInt64[uiNumberOfBlocks * 2];
            int i;

            // The packing below ORs bytes into the slots, so every slot must start at zero.
            for (i = 0; i < inputData.Length; i++ ) 
            {
                inputData[i] = 0;
            }

            byte[] outputData = new byte[uiNumberOfBlocks * 8];

            blf_ctx ctx = new blf_ctx();
            Blowfish bf = new Blowfish();

            // A fresh key schedule is built on each call from the first uiKeyLength bytes of Key.
            bf.blf_key(ref ctx, ref Key, (int)uiKeyLength);

            // Byte 4k+3-j lands at bit 8j, so byte 4k becomes the high byte: bytes 01 02 03 04
            // become the word 0x01020304.
            for (UInt32 j = 0; j < 4; j++)
            {
                for (UInt32 k = 0; k < 2 * uiNumberOfBlocks; k++)
                {
                    inputData[k] |= (((UInt64)EncryptedData[4 * k + 3 - j])) << (int)(j * 8);
                }
            }

            bf.blf_dec(ref ctx,ref inputData, (int)uiNumberOfBlocks);

            // Byte l comes from word l/4 shifted right by (3 - l%4)*8: for l=5 that is word 1
            // shifted by 16, its second-highest byte, mirroring the packing order.
            for (UInt32 l = 0; l < uiNumberOfBlocks * 8; l++)
            {
                outputData[l] = (byte)(inputData[l / 4] >> ((3 - (int)((l % 4))) * 8));
            }

            // Writes the result back over the input; any bytes past 8 × uiNumberOfBlocks are left
            // as they were.
            Array.Copy(outputData, 0, EncryptedData, 0, uiNumberOfBlocks * 8);
        }

        /// <summary>
        /// Builds the 32-byte stored form in ucEncryptedData, which must hold at least 32 bytes:
        /// the plain record, then the record encrypted with AppendedKey, then all 32 bytes
        /// encrypted under Key. GetDateFromRegistry and GetDateFromFile undo these steps in reverse
        /// order.
        /// </summary>
        private void EncryptEvaluationData(ref EVALUATIONFILE evf, 
                                            byte[] ucEncryptedData, 
                                            byte[] Key, 
                                            int nKeyLength)
        {
            byte[] fstHalf = new byte[16];
            byte[] sndHalf = new byte[16];

            // Low byte first, so a year of 2024 is stored as 0xE8 followed by 0x07.
            fstHalf[0] = (byte)(evf.usInstallationYear & 0xff);
            fstHalf[1] = (byte)((evf.usInstallationYear & 0xff00) >> 8);
            fstHalf[2] = (byte)(evf.usInstallationMonth & 0xff);
            fstHalf[3] = (byte)((evf.usInstallationMonth & 0xff00) >> 8);
            fstHalf[4] = (byte)(evf.usInstallationDay & 0xff);
            fstHalf[5] = (byte)((evf.usInstallationDay & 0xff00) >> 8);

            fstHalf[6] = (byte)(evf.usLastRunningYear & 0xff);
            fstHalf[7] = (byte)((evf.usLastRunningYear & 0xff00) >> 8);
            fstHalf[8] = (byte)(evf.usLastRunningMonth & 0xff);
            fstHalf[9] = (byte)((evf.usLastRunningMonth & 0xff00) >> 8);
            fstHalf[10] = (byte)(evf.usLastRunningDay & 0xff);
            fstHalf[11] = (byte)((evf.usLastRunningDay & 0xff00) >> 8);

            // Requires CheckDigit to hold at least four bytes.
            Array.Copy(evf.CheckDigit, 0, fstHalf, 12, 4);
            // The copy is encrypted separately, while the first half stays plain so the reader can
            // compare the two.
            Array.Copy(fstHalf, 0, sndHalf, 0, 16);

            BFEncrypt(sndHalf, 2, AppendedKey, (uint)(AppendedKey.Length));
            // This overload copies the first 16 bytes, the plain half, into the start of the
            // output.
            Array.Copy(fstHalf, ucEncryptedData, 16);
            Array.Copy(sndHalf, 0, ucEncryptedData, 16, 16);

            // Outer layer over all four blocks, using the storage key chosen by the caller.
            BFEncrypt(ucEncryptedData, 4, Key, (uint)nKeyLength);
        }

        /// <summary>
        /// Mirror of BFDecrypt with the same byte-to-word packing and unpacking, calling blf_enc
        /// instead; it also encrypts in place and needs 8 × uiNumberOfBlocks bytes.
        /// </summary>
        private void BFEncrypt(byte[] RawData, 
                                UInt32 uiNumberOfBlocks, 
                                byte[] Key, 
                                UInt32 uiKeyLength)
        {
            UInt64[] inputData = new UInt64[uiNumberOfBlocks * 2];
            int i;

            for (i = 0; i < inputData.Length; i++)
            {
                inputData[i] = 0;
            }

            byte[] outputData = new byte[uiNumberOfBlocks * 8];

            blf_ctx ctx = new blf_ctx();
            Blowfish bf = new Blowfish();

            bf.blf_key(ref ctx, ref Key, (int)uiKeyLength);

            for (UInt32 j = 0; j < 4; j++)
            {
                for (UInt32 k = 0; k < 2 * uiNumberOfBlocks; k++)
                {
                    inputData[k] |= (((UInt64)RawData[4 * k + 3 - j])) << (int)(j * 8);
                }
            }

            bf.blf_enc(ref ctx, ref inputData, (int)uiNumberOfBlocks);

            for (UInt32 l = 0; l < uiNumberOfBlocks * 8; l++)
            {
                outputData[l] = (byte)(inputData[l / 4] >> ((3 - (int)((l % 4))) * 8));
            }
           
            Array.Copy(outputData, 0, RawData, 0, uiNumberOfBlocks * 8);
        }

        /// <summary>
        /// Builds a fresh record from today's local date, with the last run set to today and zero
        /// check bytes, and writes all three copies.
        /// </summary>
        public void CreateEvaluationRecord(bool bNewInstall)
        {
            byte[] RootFileKeyBuf = new byte[32];
            byte[] SystemFileKeyBuf = new byte[32];
            byte[] RegistryKeyBuf = new byte[32];
            UInt16 nInstallingYear,nInstallingMonth,nInstallingDay;
            EVALUATIONFILE evf;

            DateTime currentDateTime = System.DateTime.Now;	

            nInstallingYear = (UInt16)currentDateTime.Year;
            nInstallingMonth = (UInt16)currentDateTime.Month;
            nInstallingDay = (UInt16)currentDateTime.Day;

            if (bNewInstall)
            {
                evf.usInstallationYear = nInstallingYear;
                evf.usInstallationMonth = nInstallingMonth;				
            }
            else
            {
                // Moves the installation month one month ahead: May 2024 gives (5+1)/13 = 0 and
                // 5%12+1 = 6, so June 2024; December 2024 gives (12+1)/13 = 1 and 12%12+1 = 1, so
                // January 2025. The day stays today's day.
                evf.usInstallationYear = (UInt16)(nInstallingYear + (nInstallingMonth + 1) / 13);
                evf.usInstallationMonth = (UInt16)(nInstallingMonth % 12 + 1);
            }

            evf.usInstallationDay = nInstallingDay;

            evf.usLastRunningYear = nInstallingYear;
            evf.usLastRunningMonth = nInstallingMonth;
            evf.usLastRunningDay = nInstallingDay;

            evf.CheckDigit = new byte[4];
            for (int i = 0; i < evf.CheckDigit.Length; i++)
            {
                evf.CheckDigit[i] = 0;
            }

            // Each copy is encrypted under its own storage key before anything is written.
            EncryptEvaluationData(ref evf, RegistryKeyBuf, RegistryKey, RegistryKey.Length);
            EncryptEvaluationData(ref evf, RootFileKeyBuf, RootFileKey, RootFileKey.Length);
            EncryptEvaluationData(ref evf, SystemFileKeyBuf, SystemFileKey, SystemFileKey.Length);

            // Any exception stops the remaining writes and is discarded, so writes already done
            // stay in place.
            try
            {
                // Opens the existing main key for writing; if it is missing, nothing goes to the
                // registry but both files are still written.
                using (RegistryKey rk = Registry.ClassesRoot.OpenSubKey(ANSI_MAIN_KEY, true))
                {
                    if (rk != null)
                    {
                        rk.SetValue(ANSI_SUB_KEY, RegistryKeyBuf, RegistryValueKind.Binary);
                    }
                }
               
                // OpenOrCreate does not truncate, so this overwrites the first 32 bytes and a
                // longer file keeps its tail.
                using (System.IO.FileStream fs = new System.IO.FileStream(FsysDirFileName, 
                                            System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                {
                    if (fs != null)
                    {
                        fs.Seek(0, System.IO.SeekOrigin.Begin);
                        fs.Write(SystemFileKeyBuf, 0, SystemFileKeyBuf.Length);
                    }
                }

                using (System.IO.FileStream fs = new System.IO.FileStream(FrootDirFileName, 
                                            System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                {
                    if (fs != null)
                    {
                        fs.Seek(0, System.IO.SeekOrigin.Begin);
                        fs.Write(RootFileKeyBuf,0,RootFileKeyBuf.Length);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// If both years are non-zero and the dates are in order, stamps today as the last-run date
        /// in evf and rewrites the application-drive file. If either year is zero it calls
        /// CreateEvaluationRecord(true) and leaves evf unchanged. An exception, such as a stored
        /// date that DateTime rejects, is swallowed and nothing is written.
        /// </summary>
        public void RunningUpdate(ref EVALUATIONFILE evf)
        {
            byte[] RootFileKeyBuf = new byte[32];
            byte[] SystemFileKeyBuf = new byte[32];
            byte[] RegistryKeyBuf = new byte[32];
            UInt16 nLastReadYear, nLastReadMonth, nLastReadDay;			

            DateTime currentDateTime = System.DateTime.Now;	

            nLastReadYear = (UInt16)currentDateTime.Year;
            nLastReadMonth = (UInt16)currentDateTime.Month;
            nLastReadDay = (UInt16)currentDateTime.Day;

            try
            {
                if ( evf.usInstallationYear != 0 && evf.usLastRunningYear != 0 )
                {
                    System.DateTime installDay = new System.DateTime((int)evf.usInstallationYear, (int)evf.usInstallationMonth, (int)evf.usInstallationDay);
                    System.DateTime lastTime = new System.DateTime((int)evf.usLastRunningYear, (int)evf.usLastRunningMonth, (int)evf.usLastRunningDay);

                    // Uses the whole-day rule of CompareDate: if the last run predates
                    // installation, or today is a full day or more before the last run, the record
                    // is left unchanged.
                    if (CompareDate(lastTime,installDay) >= 0 && 
                        CompareDate(currentDateTime, lastTime) >= 0)
                    {
                        evf.usLastRunningYear = nLastReadYear;
                        evf.usLastRunningMonth = nLastReadMonth;
                        evf.usLastRunningDay = nLastReadDay;
                        // All three buffers are encrypted here, but only the application-drive
                        // file is written below.
                        EncryptEvaluationData(ref evf, RegistryKeyBuf, RegistryKey, RegistryKey.Length);
                        EncryptEvaluationData(ref evf, RootFileKeyBuf, RootFileKey, RootFileKey.Length);
                        EncryptEvaluationData(ref evf, SystemFileKeyBuf, SystemFileKey, SystemFileKey.Length);

                        using (System.IO.FileStream fs = new System.IO.FileStream(FrootDirFileName, 
                                                    System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                        {
                            if (fs != null)
                            {
                                fs.Seek(0, System.IO.SeekOrigin.Begin);
                                fs.Write(RootFileKeyBuf, 0, RootFileKeyBuf.Length);
                            }
                        }
                    }
                }
                else
                {
                    CreateEvaluationRecord(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the stored installation date at midnight, or DateTime.Now when either year is
        /// zero or the stored parts do not form a valid date, because the constructor throws and
        /// the exception is caught.
        /// </summary>
        public DateTime GetInstallationDate(ref EVALUATIONFILE evf)
        {
            DateTime installDay = System.DateTime.Now;

            try
            {	
                if ( evf.usInstallationYear != 0 && evf.usLastRunningYear != 0 )
                {
                    installDay = new System.DateTime((int)evf.usInstallationYear, (int)evf.usInstallationMonth, (int)evf.usInstallationDay);
                }
            }
            catch
            {
            }

            return installDay;
        }

        /// <summary>
        /// Sets both the installation date and the last-run date to the date part of
        /// newInstallDateTime, rewrites only the application-drive file and logs the change. Does
        /// nothing when either stored year is zero.
        /// </summary>
        public void ChangeInstallationDate(ref EVALUATIONFILE evf, System.DateTime newInstallDateTime)
        {
            byte[] RootFileKeyBuf = new byte[32];
            byte[] SystemFileKeyBuf = new byte[32];
            byte[] RegistryKeyBuf = new byte[32];

            DateTime currentDateTime = System.DateTime.Now;

            UInt16 nCurrentYear = (UInt16)currentDateTime.Year;
            UInt16 nCurrentMonth = (UInt16)currentDateTime.Month;
            UInt16 nCurrentDay = (UInt16)currentDateTime.Day;

            try
            {
                if (evf.usInstallationYear != 0 && evf.usLastRunningYear != 0)
                {
                    // Building these dates first means a stored date that DateTime rejects throws
                    // before anything changes; the exception is logged and the file is left as it
                    // was.
                    System.DateTime installDay = new System.DateTime((int)evf.usInstallationYear, (int)evf.usInstallationMonth, (int)evf.usInstallationDay);
                    System.DateTime lastTime = new System.DateTime((int)evf.usLastRunningYear, (int)evf.usLastRunningMonth, (int)evf.usLastRunningDay);

                    // Setting the last run equal to the installation date lets the new record pass
                    // the last-run ≥ installation checks.
                    evf.usLastRunningYear = (UInt16)newInstallDateTime.Year;
                    evf.usLastRunningMonth = (UInt16)newInstallDateTime.Month;
                    evf.usLastRunningDay = (UInt16)newInstallDateTime.Day;

                    evf.usInstallationYear = (UInt16)newInstallDateTime.Year;
                    evf.usInstallationMonth = (UInt16)newInstallDateTime.Month;
                    evf.usInstallationDay = (UInt16)newInstallDateTime.Day;

                    EncryptEvaluationData(ref evf, RegistryKeyBuf, RegistryKey, RegistryKey.Length);
                    EncryptEvaluationData(ref evf, RootFileKeyBuf, RootFileKey, RootFileKey.Length);
                    EncryptEvaluationData(ref evf, SystemFileKeyBuf, SystemFileKey, SystemFileKey.Length);

                    using (System.IO.FileStream fs = new System.IO.FileStream(FrootDirFileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                    {
                        if (fs != null)
                        {
                            fs.Seek(0, System.IO.SeekOrigin.Begin);
                            fs.Write(RootFileKeyBuf, 0, RootFileKeyBuf.Length);
                            MelveTix.AsyncLogWriter.logMessage(this, "Changed Install Date=" + newInstallDateTime.ToShortDateString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Returns the sign given by DateTime.CompareTo, which includes the time of day.
        /// </summary>
        private int CompareTime(DateTime td1,DateTime td2)
        {
            return td1.CompareTo(td2);	
        } 

        /// <summary>
        /// TimeSpan.Days counts whole days truncated toward zero and includes the time of day.
        /// Example: now at 23:00 on the 4th against a last run at 00:00 on the 5th is −1 hour, so
        /// Days is 0 and counts as no rollback; only a full day earlier gives −1.
        /// </summary>
        private int CompareDate(DateTime td1,DateTime td2)
        {
            TimeSpan ts = td1.Subtract(td2);
            return ts.Days;
        }

        /// <summary>
        /// Decodes a file copy with the same layout as the registry copy: FILE_NOT_FOUND if the
        /// file is missing or opening or reading throws, FILE_CORRUPTED if the halves differ, and
        /// otherwise fills evf and returns FILE_DATA_VALID.
        /// </summary>
        private int GetDateFromFile(ref EVALUATIONFILE evf,String ansiFilePath)
        {
            byte[] keyBufEncrypted = new byte[32];
            byte[] encFirstHalf = new byte[16];
            byte[] encSecondHalf = new byte[16];

            try
            {
                if (System.IO.File.Exists(ansiFilePath))
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(ansiFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        if (fs != null)
                        {
                            fs.Seek(0, System.IO.SeekOrigin.Begin);
                            // If the file is shorter than 32 bytes, the rest of the buffer stays
                            // zero and is decoded as it is.
                            fs.Read(keyBufEncrypted, 0, keyBufEncrypted.Length);
                        }
                    }
                }
                else
                {
                    return FILE_NOT_FOUND;
                }
            }
            catch
            {
                return FILE_NOT_FOUND;
            }

            // The outer layer is removed with RegistryKey for every file path; its bytes come from
            // the same string as the two file keys.
            BFDecrypt(keyBufEncrypted, 4, RegistryKey, (uint)(RegistryKey.Length));

            // encFirstHalf now refers to the whole buffer, so indexes 0-15 are the plain record,
            // while bytes 16-31 are copied out to be decrypted separately.
            encFirstHalf = keyBufEncrypted;
            Array.Copy(keyBufEncrypted, 16, encSecondHalf, 0, 16);

            BFDecrypt(encSecondHalf, 2, AppendedKey, (uint)(AppendedKey.Length));

            bool validity = true;
            for (int i = 0; i < 16; i++)
            {
                validity = validity && ( encSecondHalf[i] == encFirstHalf[i] );
            }

            // On a mismatch evf is left untouched.
            if (!validity) return FILE_CORRUPTED;
	
            evf.usInstallationYear = (UInt16)encFirstHalf[0];
            evf.usInstallationYear = (UInt16)(evf.usInstallationYear | (encFirstHalf[1] << 8));
            evf.usInstallationMonth = (UInt16)encFirstHalf[2];
            evf.usInstallationMonth = (UInt16)(evf.usInstallationMonth | (encFirstHalf[3] << 8));
            evf.usInstallationDay = (UInt16)encFirstHalf[4];
            evf.usInstallationDay = (UInt16)(evf.usInstallationDay | (encFirstHalf[5] << 8));

            evf.usLastRunningYear = (UInt16)encFirstHalf[6];
            evf.usLastRunningYear = (UInt16)(evf.usLastRunningYear | (encFirstHalf[7] << 8));
            evf.usLastRunningMonth = (UInt16)encFirstHalf[8];
            evf.usLastRunningMonth = (UInt16)(evf.usLastRunningMonth | (encFirstHalf[9] << 8));
            evf.usLastRunningDay = (UInt16)encFirstHalf[10];
            evf.usLastRunningDay = (UInt16)(evf.usLastRunningDay | (encFirstHalf[11] << 8));

            // Needs evf.CheckDigit allocated; the caller supplies four zero bytes, so |= copies.
            evf.CheckDigit[0] = encFirstHalf[12];
            evf.CheckDigit[1] |= encFirstHalf[13];
            evf.CheckDigit[2] |= encFirstHalf[14];
            evf.CheckDigit[3] |= encFirstHalf[15];

            return FILE_DATA_VALID;
        }

        /// <summary>
        /// Reads all three copies and copies the first valid one into evf, in the order
        /// application-drive file, registry, system file, then judges it. Returns
        /// EVALUATION_DATA_NOT_EXIST, with evf untouched, when no copy is valid, and otherwise
        /// EVALUATION_EXPIRED or EVALUATION_CONTINUE.
        /// </summary>
        public Int32 CheckEvaluationValidity(ref EVALUATIONFILE evf)
        {
            Int32 nRegistryRet, nNT3,nNT4;

            EVALUATIONFILE evfRootData = new EVALUATIONFILE();
            EVALUATIONFILE evfSystemData = new EVALUATIONFILE();
            EVALUATIONFILE evfRegisteryData = new EVALUATIONFILE();

            // The decoders write into CheckDigit by index, so each record needs its array before
            // being read.
            evfRootData.CheckDigit = new byte[4];
            evfSystemData.CheckDigit = new byte[4];
            evfRegisteryData.CheckDigit = new byte[4];

            DateTime currentDateTime = System.DateTime.Now;			

            UInt16 nCurrentYear = (UInt16)currentDateTime.Year;
            UInt16 nCurrentMonth = (UInt16)currentDateTime.Month;
            UInt16 nCurrentDay = (UInt16)currentDateTime.Day;

            // All three copies are read every time, whichever one is used.
            nRegistryRet = GetDateFromRegistry(ref evfRegisteryData);
            nNT4 = GetDateFromFile(ref evfRootData, FrootDirFileName);
            nNT3 = GetDateFromFile(ref evfSystemData, FsysDirFileName);

            if (nNT4 == FILE_DATA_VALID)
            {
                evf = evfRootData;
            }
            else if (nRegistryRet == REGISTRY_KEY_VALID)
            {
                evf = evfRegisteryData;
            }
            else if( nNT3 == FILE_DATA_VALID )
            {
                evf = evfSystemData;
            }
            else
            {
                return EVALUATION_DATA_NOT_EXIST;
            }

            // EVALUATION_CONTINUE is the default: a zero year, or dates that make the constructor
            // throw, return it without any check.
            Int32 nRet = EVALUATION_CONTINUE;
            try
            {
                if ( evf.usLastRunningYear != 0 && evf.usInstallationYear != 0 )
                {
                    DateTime lastTime = new System.DateTime((int)evf.usLastRunningYear, (int)evf.usLastRunningMonth, (int)evf.usLastRunningDay);
                    DateTime installDay = new System.DateTime((int)evf.usInstallationYear, (int)evf.usInstallationMonth, (int)evf.usInstallationDay);

                    // Set before the consistency test, so it is updated even when the result is
                    // expired.
                    m_nDayDifference = CompareDate(currentDateTime, installDay);

                    // An inconsistent record counts as expired: the clock is a full day or more
                    // before the last run, or the last run precedes installation.
                    if (CompareDate(lastTime, installDay) >= 0 && CompareDate(currentDateTime, lastTime) >= 0)
                    {

                        // Suppose the period were 30 days: installed Jan 1, last run Jan 20, today
                        // Feb 5 gives last-minus-install 19, which is not over 30, then
                        // today-minus-install 35, which is over 30, so expired. When the last run
                        // is already more than the period past installation, the first branch
                        // returns continue.
                        if (CompareDate(lastTime, installDay) > LicenseManager.DEMO_PERIOD_IN_DAY)
                        {
                            nRet = EVALUATION_CONTINUE;
                        }
                        else if (CompareDate(currentDateTime, installDay) > LicenseManager.DEMO_PERIOD_IN_DAY)
                        {
                            nRet = EVALUATION_EXPIRED;
                        }
                        else
                        {
                            nRet = EVALUATION_CONTINUE;
                        }

                    }
                    else
                    {
                        nRet = EVALUATION_EXPIRED;
                    }
                }
            }
            catch
            {
            }
            return nRet;
        }
        
        /// <summary>
        /// Must be called before the other public methods. Builds the name by mapping each
        /// character through SdMapTable and uses it as the registry value name and in both file
        /// names: the application-drive file gets a "Tr" prefix and ".386" extension, the
        /// system-folder file a "Ts" prefix and ".vxd" extension. A null modelName throws.
        /// </summary>
        public void SetModelName(String modelName, String ApplicationDrive)
        {
            String VxdName = String.Empty;

            char []modelChar = modelName.ToCharArray();

            for (int i = 0; i < modelName.Length; i++)
            {
                // A character outside the table adds '\0' to the name.
                VxdName = VxdName + SdMapTable(modelChar[i]);
            }

            m_modelName = VxdName;

            FrootDirFileName = ApplicationDrive + "\\Tr" + VxdName + ".386";
            FsysDirFileName = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\Ts" + VxdName + ".vxd";
        }

        /// <summary>
        /// Maps one character through a fixed table covering digits and ASCII letters; any other
        /// character returns '\0'.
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
                    cOut = (char)0x00;
                    break;
            }
        
            return cOut;
        }

    };
}
