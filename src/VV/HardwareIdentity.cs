using System;
using System.IO;
using System.Text;

namespace VV
{
	//
	//	this class depends on Blowfish.cs
	//
    
	internal class HardwareIdentity
	{		
		public HardwareIdentity()
		{
			m_modelName = string.Empty;

			// Set fixed FHI key for blowfish : don't change this unless we need to update security
			string key = "FHI_KEY_PLACEHLD";

			// Code page 0 picks the system ANSI code page, so the key bytes can differ between
			// machines whose default language differs.
			Encoding utf = Encoding.GetEncoding(0); // in c# it means to use the char encoder of default language of operation system

			m_FHIKey = utf.GetBytes(key);
		}

		/// <summary>
		/// Every character of the model name is mapped, so the file name depends on the exact case
		/// and spelling of the model name.
		/// </summary>
		public void SetModelName( string modelName, string applicationDrive)
		{			
			m_modelName = modelName;
			m_applicationDrive = applicationDrive;
			// Generate the Ac file name according to the modelName
			string tmpStr = string.Empty;
			char[] ch = m_modelName.ToCharArray();			
			for ( int i = 0; i < m_modelName.Length; i++)
			{
				// Characters outside 0-9, A-Z and a-z map to '\0', and that character is appended
				// to the file name as it is.
				tmpStr += SdMapTable( ch[i] );
			}

			// Full file path of Ac file is : ( application drive )\TE( mapped model name )Ac.bin
			m_acFileName = applicationDrive + "\\TE" + tmpStr + "Ac.bin";
		}			
		
		/// <summary>
		/// Only the first 8 bytes are decrypted and overwritten as one Blowfish block; any bytes
		/// past 8 are left unchanged.
		/// </summary>
		public void DecryptHI( ref byte[] encryptedHI )
		{
			blf_ctx c = new blf_ctx();			
			Blowfish bl = new Blowfish();
			bl.blf_key( ref c, ref m_FHIKey, m_FHIKey.Length);

			ulong[] data = new ulong[2] { 0, 0 };
			byte[] outData = new byte[8];
			int i, j;
			// the encryptedHI data is in big-endian, we need to transfer it into long [2]
			for ( i = 0 ; i < 4 ; i++ )
			{
				// Bytes 0-3 form data[0] and bytes 4-7 form data[1], with the first byte most
				// significant; for example, bytes 01 02 03 04 give 0x01020304.
				data[1] |= (ulong)encryptedHI[ 7 - i ] << ( i * 8 );
				data[0] |= (ulong)encryptedHI[ 3 - i ] << ( i * 8 );
			}

			bl.blf_dec( ref c, ref data, 1 );
			
			// convert output into byte, and output to encryptedHI
			for ( j = 0 ; j < outData.Length ; j++ )
			{
				// This reverses the packing: j=0 takes bits 24-31 of data[0], and j=7 takes bits
				// 0-7 of data[1].
				outData[j] = (byte)( data[ j / 4 ] >> (  ( 3 -  j % 4 ) * 8 ));
			}
						
			Array.Copy (outData, 0, encryptedHI, 0, outData.Length );
		}

		//	this is like check sum we do at short HIdentity, it is to validate EHI length must be >= 6
		//	It is only used when we try to initialize hardware enable record
		public bool CheckValidEHI( ref byte[] EHI, int length )
		{
			// The decryption works on a copy so that the caller's EHI stays encrypted.
			byte[] _EHI = new byte[length];

			Array.Copy( EHI, 0, _EHI, 0, length);
			Array.Copy( _EHI, 0, EHI, 0, length );

			DecryptHI( ref _EHI );

			byte cs = 0x00;

			// The XOR of bytes 0 to length-2 must equal the last byte. With length 6, bytes 0-4
			// are XORed and compared with byte 5.
			for ( int i =0 ; i < length - 1 ; i++ )
			{
				cs ^= _EHI[i];
			}

			if ( cs == _EHI[ length - 1 ])
				return true;

			return false;
		}

		/// <summary>
		/// Record i starts at byte offset 32 + i*8; for example, index 2 is read from offset 48. A
		/// length above 8 reads into the following record.
		/// </summary>
		public bool GetEHIFromFile( ref byte[] EHI, int hardwareIndex, int length ) // TE300 EHI length is 6, TE500 EHI length is 12
		{
			if ( !File.Exists( m_acFileName ))
				return false;

			//
			//	read EHI data from Ac.bin
			//
			byte[] inEHI = new byte[length];

			for ( int i = 0 ; i < length ; i++ )
				inEHI[0] = 0;

			using ( FileStream fr = new FileStream( m_acFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ))
			{
				if(fr == null)
					return false;

				// The return value of Read is not checked, so a short file leaves the rest of
				// inEHI at zero, and the all-zero test below can then catch it.
				fr.Seek(	hardwareIndex * 8 + 32, SeekOrigin.Begin );
				fr.Read( inEHI, 0 , length );
			}

			bool allZero = true;
			for ( int i = 0 ; i < length; i++ )
				allZero &= ( inEHI[i] == 0 );

			// A record that is entirely zero is treated as absent and fails without being
			// decrypted.
			if ( allZero )
				return false;

			if ( !CheckValidEHI( ref inEHI, length ))
				return false;

			// EHI receives the still-encrypted bytes, not the decrypted ones, and it must hold at
			// least length bytes.
			Array.Copy( inEHI, 0, EHI, 0, length );
			
			return true;
		}

		private char SdMapTable( char cIn )
		{
			char cOut = '\0';
			switch ( cIn )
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
		private string m_modelName = string.Empty;
		private string m_acFileName = string.Empty;
		private byte[] m_FHIKey = new byte[16];
		private string m_applicationDrive = "";
    }
}
