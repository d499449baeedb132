// Stand-in for Donini.Crypt (outside code that NuGet does not serve): the symmetric
// algorithms of System.Security.Cryptography that a Crypt can use.
namespace Donini.Crypt
{
    public enum CryptProvider
    {
        Rijndael,
        RC2,
        DES,
        TripleDES
    }
}
