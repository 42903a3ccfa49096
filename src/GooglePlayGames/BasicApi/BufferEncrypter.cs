#if UNITY_ANDROID
namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Delegate for encrypting and decrypting game state data.
    /// If implemented incorrectly this could result in game state loss.  Implementers
    /// of this delegate should ensure that after successfully encrypting a set of bytes
    /// the same set of bytes is returned when the byte array is decrypted.
    /// <param name="encrypt">If set to <c>true</c> then data should be encrypted.
    /// If set to <c>false</c> data should be decrypted.</param>
    /// <param name="data">The bytes to be encrypted or decrypted.</param>
    /// </summary>
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
#endif
