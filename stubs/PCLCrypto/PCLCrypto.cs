// Stand-in for PCLCrypto: the WinRT-style symmetric AES API, handing on to System.Security.Cryptography.
using System;
using System.Security.Cryptography;

namespace PCLCrypto
{
    public enum SymmetricAlgorithm
    {
        AesEcbPkcs7,
    }

    public interface ICryptographicKey
    {
    }

    public interface ISymmetricKeyAlgorithmProvider
    {
        ICryptographicKey CreateSymmetricKey(byte[] keyMaterial);
    }

    public interface ISymmetricKeyAlgorithmProviderFactory
    {
        ISymmetricKeyAlgorithmProvider OpenAlgorithm(SymmetricAlgorithm algorithm);
    }

    public interface ICryptographicEngine
    {
        byte[] Encrypt(ICryptographicKey key, byte[] data, byte[] iv = null);
        byte[] Decrypt(ICryptographicKey key, byte[] data, byte[] iv = null);
    }

    public static class WinRTCrypto
    {
        public static ISymmetricKeyAlgorithmProviderFactory SymmetricKeyAlgorithmProvider { get; } = new AesProviderFactory();

        public static ICryptographicEngine CryptographicEngine { get; } = new AesEngine();

        private sealed class AesKey : ICryptographicKey
        {
            public byte[] Material;
        }

        private sealed class AesProviderFactory : ISymmetricKeyAlgorithmProviderFactory, ISymmetricKeyAlgorithmProvider
        {
            /// <summary>
            /// The algorithm argument is ignored, and AES in ECB mode with PKCS7 padding is always
            /// returned. PCLCrypto opens the algorithm that is named.
            /// </summary>
            public ISymmetricKeyAlgorithmProvider OpenAlgorithm(SymmetricAlgorithm algorithm) => this;

            public ICryptographicKey CreateSymmetricKey(byte[] keyMaterial) => new AesKey { Material = (byte[])keyMaterial.Clone() };
        }

        /// <summary>AES in ECB mode with PKCS7 padding; the IV is not used by ECB.</summary>
        private sealed class AesEngine : ICryptographicEngine
        {
            public byte[] Encrypt(ICryptographicKey key, byte[] data, byte[] iv = null)
            {
                using (var aes = Create(key))
                    return aes.EncryptEcb(data, PaddingMode.PKCS7);
            }

            public byte[] Decrypt(ICryptographicKey key, byte[] data, byte[] iv = null)
            {
                using (var aes = Create(key))
                    return aes.DecryptEcb(data, PaddingMode.PKCS7);
            }

            private static Aes Create(ICryptographicKey key)
            {
                var aes = Aes.Create();
                aes.Key = ((AesKey)key).Material;
                return aes;
            }
        }
    }

    /// <summary>The library's resource ids, assigned by the app's Resource.UpdateIdValues.</summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int ApplicationName;
            public static int Hello;
        }
    }
}
