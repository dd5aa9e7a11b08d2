/*
 * Checks whether an update is available and downloads the package described by a given manifest
 * payload.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IUpdateService
{
    Task<UpdateCheckResult> CheckAsync(CancellationToken cancellationToken = default);

    Task<UpdateDownloadResult> DownloadAsync(UpdateManifestPayload manifest, CancellationToken cancellationToken = default);
}
