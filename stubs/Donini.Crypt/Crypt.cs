// Stand-in for Donini.Crypt (outside code that NuGet does not serve), written from its
// callers in 012 JalneVio: real symmetric encryption with System.Security.Cryptography.
// Text in, Base64 out; the algorithm's key and IV are derived from Key.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Donini.Crypt
{
    public class Crypt
    {
        private static readonly byte[] sal = Encoding.ASCII.GetBytes("Donini.Crypt");
        private readonly CryptProvider provider;

        public Crypt(CryptProvider pProvider)
        {
            provider = pProvider;
        }

        public string Key { get; set; }

        public string Encrypt(string pTexto)
        {
            byte[] vBytes = Transformar(Encoding.UTF8.GetBytes(pTexto), true);
            return Convert.ToBase64String(vBytes);
        }

        public string Decrypt(string pTexto)
        {
            byte[] vBytes = Transformar(Convert.FromBase64String(pTexto), false);
            return Encoding.UTF8.GetString(vBytes);
        }

        private byte[] Transformar(byte[] pBytes, bool pEncriptar)
        {
            using (SymmetricAlgorithm vAlgoritmo = SymmetricAlgorithm.Create(provider.ToString()))
            using (Rfc2898DeriveBytes vDerivacao = new Rfc2898DeriveBytes(Key ?? string.Empty, sal, 1000))
            {
                vAlgoritmo.Key = vDerivacao.GetBytes(vAlgoritmo.KeySize / 8);
                vAlgoritmo.IV = vDerivacao.GetBytes(vAlgoritmo.BlockSize / 8);
                ICryptoTransform vTransformacao = pEncriptar ? vAlgoritmo.CreateEncryptor() : vAlgoritmo.CreateDecryptor();
                using (MemoryStream vSaida = new MemoryStream())
                {
                    using (CryptoStream vCrypto = new CryptoStream(vSaida, vTransformacao, CryptoStreamMode.Write))
                    {
                        vCrypto.Write(pBytes, 0, pBytes.Length);
                    }
                    return vSaida.ToArray();
                }
            }
        }
    }
}
