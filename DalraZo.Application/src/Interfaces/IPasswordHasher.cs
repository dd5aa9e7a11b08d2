/*
 * Hashes passwords and verifies a password against a stored encoded hash.
 */
namespace DalraZo.Application.Interfaces;

public interface IPasswordHasher
{
    bool Verify(string encodedHash, string password);
    string Hash(string password);
}
