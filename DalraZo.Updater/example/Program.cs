using DalraZo.Updater;

// Reads the updater settings and the staged package, then records the start of an apply attempt,
// unless the state file shows an earlier attempt that was interrupted mid-flight.
if (args.Length != 3)
{
    Console.Error.WriteLine("usage: UPDATER_JSON STAGED_PACKAGE_JSON STATE_JSON");
    return 1;
}

UpdaterConfig config = UpdaterConfig.Load(args[0]);
StagedPackageInfo staged = StagedPackageInfo.Load(args[1]);
Console.WriteLine($"Service: {config.ServiceName}, database service: {config.DbServiceName}");
Console.WriteLine($"Health check: {config.HealthCheckUrl}");
Console.WriteLine($"Staged version {staged.Version} at {staged.ExtractPath}");

string statePath = args[2];
UpdateApplyState? previous = UpdateApplyState.TryLoad(statePath);
if (previous is not null && UpdateApplyState.IsInterruptible(previous.State))
{
    Console.WriteLine(
        $"The attempt at {previous.State} for version {previous.TargetVersion} was interrupted and must be resumed.");
    return 2;
}

UpdateApplyState.Save(statePath, UpdateState.Applying, staged.Version);
Console.WriteLine($"Wrote {statePath}:");
Console.WriteLine(File.ReadAllText(statePath));
return 0;
