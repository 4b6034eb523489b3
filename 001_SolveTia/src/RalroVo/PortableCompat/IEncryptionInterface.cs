namespace RalroVo.PortableCompat
{
    /// <summary>
    /// Encrypts and decrypts strings; the platform registers its implementation with Mvx.
    /// </summary>
    public interface IEncryptionInterface
    {
        string Encrypt(string value);
        string Decrypt(string value);
    }
}
