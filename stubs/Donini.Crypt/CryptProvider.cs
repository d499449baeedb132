// Stand-in for Donini.Crypt (outside code that NuGet does not serve): the symmetric
// algorithm of System.Security.Cryptography that a Crypt uses (JalneVio takes the default).
namespace Donini.Crypt
{
    public enum CryptProvider
    {
        Rijndael
    }
}
