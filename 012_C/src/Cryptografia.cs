/*
 * Encrypts and decrypts strings through the Crypt class, using a key passed in or read from
 * application settings. Each call builds a new Crypt from the stored provider and key.
 */
using Donini.Crypt;
using System.Security.Cryptography;
using System.Configuration;

namespace JalneVio
{
	public class Cryptografia
	{
		string cryptografiaChave = string.Empty;
		CryptProvider cryptografiaProvider = default(CryptProvider);

		public Cryptografia(string pPalavraChave)
		{
			cryptografiaChave = pPalavraChave;
		}

        public Cryptografia()
		{
			AppSettingsReader appSettings = new AppSettingsReader();
			// The empty initial value supplies the string type. GetValue throws if the "JalneVio"
			// setting is absent.
			cryptografiaChave = (string) appSettings.GetValue(@"JalneVio", cryptografiaChave.GetType());
		}
		
        public string cryptografar(string pTextoASerCryptografado)
		{
			Crypt classeCrypt = classeCryptObter();
			return classeCrypt.Encrypt(pTextoASerCryptografado);
		}
		
        public string descryptografar(string pTextoASerDescryptografado)
		{
			Crypt classeCrypt = classeCryptObter();
			return classeCrypt.Decrypt(pTextoASerDescryptografado);
		}

		/// <summary>
		/// Creates a new Crypt for every call instead of sharing one.
		/// </summary>
		private Crypt classeCryptObter()
		{
			Crypt classeCrypt = new Crypt(cryptografiaProvider);
			classeCrypt.Key = cryptografiaChave;
			return classeCrypt;
		}
	}
}
