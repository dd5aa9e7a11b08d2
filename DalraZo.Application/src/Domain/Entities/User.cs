namespace DalraZo.Domain.Entities;

/// <summary>
/// Staff user account as stored; the host application's persistence layer defines its columns.
/// </summary>
public sealed class User
{
}
