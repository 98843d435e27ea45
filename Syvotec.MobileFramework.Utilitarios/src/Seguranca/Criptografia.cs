/*
 * Encrypts and decrypts byte arrays and strings with AES in ECB mode with PKCS7 padding through
 * PCLCrypto, using one key that is built on first use and shared by every call. The string
 * overloads encode text as UTF-8, call the byte overloads, and carry the ciphertext as Base64.
 */
using System;
using System.Text;
using PCLCrypto;

namespace Syvotec.MobileFramework.Utilitarios.Seguranca
{
    public static class Criptografia
    {
        private static ICryptographicKey _key;

        private static void GeraChave()
        {
            var provider = WinRTCrypto.SymmetricKeyAlgorithmProvider.OpenAlgorithm(SymmetricAlgorithm.AesEcbPkcs7);

            var Chave = "CHAVE-EXEMPLO-16";
            var key = Encoding.UTF8.GetBytes(Chave);
            _key = provider.CreateSymmetricKey(key);
        }

        public static byte[] Criptografa(byte[] info)
        {
            // The key is built on demand, so callers need no setup call before the first use.
            if (_key == null)
                GeraChave();
            // ECB mode takes no initialization vector, so none is passed.
            return WinRTCrypto.CryptographicEngine.Encrypt(_key, info, null);

        }

        public static byte[] Descriptografa(byte[] info)
        {
            if (_key == null)
                GeraChave();

            return WinRTCrypto.CryptographicEngine.Decrypt(_key, info, null);
        }

        public static string Criptografa(string texto)
        {
            byte[] info = Encoding.UTF8.GetBytes(texto);
            byte[] criptografado = Criptografa(info);
            return Convert.ToBase64String(criptografado);
        }

        public static string Descriptografa(string textoCriptografado)
        {
            // Input that is not valid Base64 throws a FormatException before any decryption runs.
            byte[] criptografado = Convert.FromBase64String(textoCriptografado);
            byte[] info = Descriptografa(criptografado);
            return Encoding.UTF8.GetString(info, 0, info.Length);
        }
    }
}
