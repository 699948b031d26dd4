/// <summary>
/// Keys for decrypiton-Keys-dictionary on the Photon-Server.
/// </summary>
public static class EncryptionDataParameters
{
    /// <summary>
    /// Key for encryption mode on the Photon-Server.
    /// </summary>
    public const byte Mode = 0;

    /// <summary>
    /// Key for encryption key (first key) on the Photon-Server.
    /// </summary>
    public const byte Secret1 = 1;

    /// <summary>
    /// Key for encryption key (second key) on the Photon-Server.
    /// </summary>
    public const byte Secret2 = 2;
}

/// <summary>
/// In this enum you find all available encryption-modes.
/// </summary>
public enum EncryptionMode
{
    /// <summary>
    /// This mode is left in for backwards compatibility only!
    /// </summary>
    PayloadEncryption,

    /// <summary>
    /// Separated headers from contents which allows the server to work on headers only. No further security but improved performance.
    /// </summary>
    DatagramEncryption = 10
}
