/*
 * Single entry point that seeds master data and returns a SeedResult.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IMasterDataSeeder
{
    Task<SeedResult> SeedAsync(CancellationToken cancellationToken = default);
}
