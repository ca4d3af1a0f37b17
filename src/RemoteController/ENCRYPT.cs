/*
 * Each character is XORed with a keystream generated from an integer key, and decrypting with the
 * same key regenerates that stream and restores the input. Both methods need out_str to be at
 * least as long as in_str.
 */
namespace RemoteController
{
    public class ENCRYPT
    {
        public static void E_encrypt_with_key(int ext_key, char[] in_str, ref char[] out_str)
        {
            int i;
            int key = ext_key;
            for (i = 0; i < in_str.Length; ++i)
            {
                // With KEY 123, the first step gives 16834, so the first mask is 2104.
                key = key * 137 - (key >> 24) - 17;
                char tmp = (char)(((ushort)(key >> 3)) ^ in_str[i]);
                out_str[i] = tmp;
            }
        }

        public static void E_decrypt_with_key(int ext_key, char[] in_str, ref char[] out_str)
        {
            int i;
            int key = ext_key;
            for (i = 0; i < in_str.Length; ++i)
            {
                char tmp = (in_str[i]);
                key = key * 137 - (key >> 24) - 17;
                tmp = (char)((key >> 3) ^ tmp);
                out_str[i] = tmp;
            }
        }
    }
}
