/*
 * Checks the updater's settings, staged-package and apply-state files by writing JSON into a
 * scratch folder. xUnit builds a new instance for each test, so each test gets its own folder,
 * created in the constructor and deleted with its contents in Dispose.
 */
using DalraZo.Updater;

namespace DalraZo.Tests;

public sealed class UpdaterTests : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "dalrazo-tests-" + Guid.NewGuid().ToString("N"));

    public UpdaterTests() => Directory.CreateDirectory(_folder);

    public void Dispose() => Directory.Delete(_folder, recursive: true);

    [Fact]
    public void UpdaterConfig_Load_binds_keys_written_in_another_case()
    {
        // Keys written in upper, mixed and lower case still bind to the same settings.
        string path = Write("""
            { "SERVICE_NAME": "api", "Db_Service_Name": "db", "health_check_URL": "http://localhost/health" }
            """);

        Assert.Equal(new UpdaterConfig("api", "db", "http://localhost/health"), UpdaterConfig.Load(path));
    }

    [Fact]
    public void Saved_apply_state_loads_back_stamped_in_utc()
    {
        // The state subfolder does not exist beforehand, so Save must create it.
        string path = Path.Combine(_folder, "state", "apply.json");
        DateTimeOffset before = DateTimeOffset.UtcNow;

        UpdateApplyState.Save(path, UpdateState.Failed, "1.4.0", "disk full");
        UpdateApplyState? loaded = UpdateApplyState.TryLoad(path);

        Assert.NotNull(loaded);
        Assert.Equal((UpdateState.Failed, "1.4.0", "disk full"), (loaded.State, loaded.TargetVersion, loaded.LastError));
        // A zero offset shows the timestamp is written in UTC, and the range shows it is taken at
        // save time.
        Assert.Equal(TimeSpan.Zero, loaded.UpdatedAt.Offset);
        Assert.InRange(loaded.UpdatedAt, before, DateTimeOffset.UtcNow);
    }

    [Fact]
    public void StagedPackageInfo_Load_reads_the_four_fields()
    {
        string path = Write("""
            { "version": "1.4.0", "extract_path": "/opt/staged/1.4.0", "package_sha256": "ab12", "database_schema_version": "12" }
            """);

        // The package file uses snake_case keys.
        Assert.Equal(new StagedPackageInfo("1.4.0", "/opt/staged/1.4.0", "ab12", "12"), StagedPackageInfo.Load(path));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("{ \"state\": ")]
    [InlineData("null")]
    public void TryLoad_gives_null_for_a_missing_malformed_or_null_file(string? content)
    {
        // A missing file, truncated JSON and a literal null each give null instead of an
        // exception.
        Assert.Null(UpdateApplyState.TryLoad(content is null ? Path.Combine(_folder, "missing.json") : Write(content)));
    }

    [Fact]
    public void Exactly_the_mid_flight_states_are_interruptible()
    {
        UpdateState[] expected =
        [
            UpdateState.Applying, UpdateState.BackingUp, UpdateState.Stopping, UpdateState.Migrating,
            UpdateState.Starting, UpdateState.HealthChecking, UpdateState.RollingBack,
        ];

        // GetValues returns members in value order, so the expected array must follow that order;
        // Failed and every other unlisted state must not be interruptible.
        Assert.Equal(expected, Enum.GetValues<UpdateState>().Where(UpdateApplyState.IsInterruptible));
    }

    [Theory]
    [InlineData(null, typeof(FileNotFoundException))]
    [InlineData("null", typeof(InvalidOperationException))]
    public void Settings_and_package_loads_throw_for_a_missing_file_or_null(string? content, Type expected)
    {
        string path = content is null ? Path.Combine(_folder, "missing.json") : Write(content);

        // Unlike TryLoad, both Load methods throw: FileNotFoundException for a missing file and
        // InvalidOperationException for a null document.
        Assert.Throws(expected, () => UpdaterConfig.Load(path));
        Assert.Throws(expected, () => StagedPackageInfo.Load(path));
    }

    private string Write(string content)
    {
        // A fresh name on each call lets one test write several files without collisions.
        string path = Path.Combine(_folder, Guid.NewGuid().ToString("N") + ".json");
        File.WriteAllText(path, content);
        return path;
    }
}
