/*
 * Encrypts and decrypts strings for IEncryptionInterface callers by creating a new
 * SolveTia.EncryptStringAES for every call and returning its result, so no state is kept between
 * calls.
 */
using RalroVo.PortableCompat;
using MvvmCross.Platform.Core;

// ReSharper disable once CheckNamespace
namespace MiriZa.Android.Code
{
    public class EncryptionApplicationObject : MvxMainThreadDispatchingObject, IEncryptionInterface
    {
        public string Encrypt(string s)
        {
            var encryptString = new SolveTia.EncryptStringAES();
            return encryptString.Encrypt(s);
        }

        public string Decrypt(string s)
        {
            var encryptString = new SolveTia.EncryptStringAES();
            return encryptString.Decrypt(s);
        }
    }
}
