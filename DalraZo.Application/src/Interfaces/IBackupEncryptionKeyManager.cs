namespace DalraZo.Application.Interfaces;

/// <summary>
/// Owns the AES-GCM key protecting database backup <c>.bpk</c> files. The key is
/// generated once on first use, written to
/// <c>%ProgramData%\DalraZo\backup-key.bin</c>, and envelope-encrypted with the software's
/// RSA public key as the recovery escrow. Distinct from the license-signing keypair,
/// which is never involved in backup encryption.
/// </summary>
public interface IBackupEncryptionKeyManager
{
    /// <summary>Whether a key has been initialised for this installation yet.</summary>
    Task<bool> KeyExistsAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns the raw 32-byte AES key, creating it (generating random bytes and re-escrowing
    /// under the current public key) on first use. Subsequent calls read the existing file.
    /// </summary>
    Task<byte[]> GetOrCreateKeyAsync(string recoveryPublicKeyPem, CancellationToken cancellationToken = default);

    /// <summary>
    /// Rewrites the recovery escrow blob under a (replaced) public key, preserving the AES
    /// key itself. No-op when no key has been initialised yet.
    /// </summary>
    Task ReescrowAsync(string recoveryPublicKeyPem, CancellationToken cancellationToken = default);

    /// <summary>
    /// Whether a recovery escrow blob already exists alongside the key file.
    /// </summary>
    Task<bool> RecoveryEscrowExistsAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// The on-disk location of the raw key file this manager reads and writes.
    /// </summary>
    string GetKeyFilePath();
}
