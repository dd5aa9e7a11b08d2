/*
 * Checks the application's error and response contracts: each exception's HTTP status code and
 * context, the ApiResponse factories, the report DTO wrapper, and the JSON property names of the
 * license and login DTOs. Every test builds its values inline and shares no state.
 */
using System.Text.Json;
using DalraZo.Application.Calculations;
using DalraZo.Application.DTOs;
using DalraZo.Application.Exceptions;

namespace DalraZo.Tests;

public sealed class ApplicationContractTests
{
    /// <summary>
    /// Each row pairs an exception with the status it must report; LicenseException takes its
    /// status from its constructor, so its 402 is the value passed in.
    /// </summary>
    public static TheoryData<AppException, int> StatusCodes => new()
    {
        { new InvalidCredentialsException(), 401 },
        { new AccountInactiveException(), 403 },
        { new ForbiddenException("no"), 403 },
        { new NotFoundException("gone"), 404 },
        { new ConflictException("taken"), 409 },
        { new ValidationFailedException("bad"), 422 },
        { new AccountLockedException(DateTime.UtcNow), 423 },
        { new LicenseException("expired", 402), 402 },
    };

    [Theory]
    [MemberData(nameof(StatusCodes))]
    public void Each_error_maps_to_its_status_code(AppException error, int expected)
    {
        Assert.Equal(expected, error.StatusCode);
    }

    [Fact]
    public void AccountLocked_context_gives_the_unlock_time_in_round_trip_form()
    {
        var error = new AccountLockedException(new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc));

        // The unlock time is kept as a string in round-trip ("O") format, so a UTC time ends in Z
        // with seven fractional digits.
        Assert.Equal("2026-01-02T03:04:05.0000000Z", error.Context!["lockedUntil"]);
    }

    [Fact]
    public void ValidationFailed_without_errors_has_empty_errors_that_are_its_context()
    {
        var error = new ValidationFailedException("bad", null);

        Assert.Empty(error.Errors);
        // Same, not Equal: Errors and Context must be one instance, so a null errors argument
        // still yields an empty, non-null collection.
        Assert.Same(error.Errors, error.Context);
    }

    [Fact]
    public void NotFound_names_the_entity_and_key()
    {
        Assert.Equal("Product with id '42' was not found.", new NotFoundException("Product", 42).Message);
    }

    [Fact]
    public void ApiResponse_Ok_and_Fail_carry_outcome_message_data_and_errors()
    {
        var errors = new Dictionary<string, string> { ["name"] = "required" };

        ApiResponse<object> ok = ApiResponse.Ok("saved");
        ApiResponse<object> fail = ApiResponse.Fail("invalid", errors);
        ApiResponse<int> withData = ApiResponse<int>.Ok(7);

        // A message-only Ok leaves both Data and Errors null.
        Assert.Equal((true, "saved", null, null), (ok.Success, ok.Message, ok.Data, ok.Errors));
        Assert.Equal((false, "invalid", null), (fail.Success, fail.Message, fail.Data));
        // Fail keeps the caller's dictionary instance rather than a copy.
        Assert.Same(errors, fail.Errors);
        Assert.Equal((true, 7), (withData.Success, withData.Data));
    }

    [Fact]
    public void GenericReportDto_From_carries_the_items_and_totals()
    {
        var items = new List<Dictionary<string, object?>> { new() { ["product"] = "Paracetamol" } };
        var totals = new Dictionary<string, object?> { ["count"] = 1 };

        GenericReportDto dto = GenericReportDto.From(new GenericReportResult(items, totals));

        // From passes the result's collections through by reference.
        Assert.Same(items, dto.Items);
        Assert.Same(totals, dto.Totals);
    }

    [Fact]
    public void Dtos_serialise_under_their_declared_wire_names()
    {
        JsonElement license = JsonSerializer.SerializeToElement(
            new LicenseStatusDto { IsRestricted = true, DeviceId = "dev-1", GracePeriodDays = 7 });
        JsonElement login = JsonSerializer.SerializeToElement(
            new LoginResultDto { AccessToken = "a", RefreshToken = "r", ExpiresIn = 900, User = new UserDto() });

        // The license DTO uses snake_case names while the login DTO uses camelCase, so each wire
        // name is checked separately.
        Assert.True(license.GetProperty("is_restricted").GetBoolean());
        Assert.Equal("dev-1", license.GetProperty("device_id").GetString());
        Assert.Equal(7, license.GetProperty("grace_period_days").GetInt32());
        Assert.Equal("a", login.GetProperty("accessToken").GetString());
        Assert.Equal("r", login.GetProperty("refreshToken").GetString());
        Assert.Equal(900, login.GetProperty("expiresIn").GetInt32());
    }
}
