using System;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace VV
{
    /// <summary>
    /// The key that Blowfish.blf_key sets and blf_enc / blf_dec use.
    /// </summary>
    public class blf_ctx
    {
        internal byte[] key;
    }

    /// <summary>
    /// Blowfish in the call form the licence code uses (AuthorizeCode, HardwareIdentity,
    /// Evaluation): each ulong of the data holds one 32-bit half of a block, so a block is two
    /// elements, the left half first. The cipher is BouncyCastle's.
    /// </summary>
    public class Blowfish
    {
        /// <summary>
        /// Keeps the first len bytes of k as the key.
        /// </summary>
        public void blf_key(ref blf_ctx c, ref byte[] k, int len)
        {
            c.key = new byte[Math.Min(len, k.Length)];
            Array.Copy(k, c.key, c.key.Length);
        }

        public void blf_enc(ref blf_ctx c, ref ulong[] data, int blocks)
        {
            Process(c, data, blocks, true);
        }

        public void blf_dec(ref blf_ctx c, ref ulong[] data, int blocks)
        {
            Process(c, data, blocks, false);
        }

        private static void Process(blf_ctx c, ulong[] data, int blocks, bool encrypt)
        {
            BlowfishEngine engine = new BlowfishEngine();
            engine.Init(encrypt, new KeyParameter(c.key));
            byte[] block = new byte[8];
            for (int i = 0; i < blocks; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    block[j] = (byte)(data[2 * i + j / 4] >> ((3 - j % 4) * 8));
                }
                engine.ProcessBlock(block, 0, block, 0);
                for (int half = 0; half < 2; half++)
                {
                    data[2 * i + half] = ((ulong)block[4 * half] << 24) | ((ulong)block[4 * half + 1] << 16)
                        | ((ulong)block[4 * half + 2] << 8) | block[4 * half + 3];
                }
            }
        }
    }
}
