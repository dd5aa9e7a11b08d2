/*
 * Fetches the update manifest from the update server and downloads a package from a URL to a local
 * destination path.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IUpdateServerClient
{
    Task<UpdateManifestResponse> FetchManifestAsync(CancellationToken cancellationToken = default);

    Task DownloadPackageAsync(string packageUrl, string destinationPath, CancellationToken cancellationToken = default);
}
