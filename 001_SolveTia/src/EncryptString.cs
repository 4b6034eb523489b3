/*
 * Looks up IEncryptionInterface from the MvvmCross container on each call and passes the text
 * straight to it.
 */
using RalroVo.PortableCompat;
using MvvmCross.Platform;

public class EncryptString {

	public string Encrypt(string strText) {
		return Mvx.Resolve<IEncryptionInterface>().Encrypt(strText);
    }

	public string Decrypt(string strText) {
		return Mvx.Resolve<IEncryptionInterface>().Decrypt(strText);
    }
}
