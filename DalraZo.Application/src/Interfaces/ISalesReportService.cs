/*
 * Declares sales report queries that each return a GenericReportDto. Every method takes an
 * optional branch and an optional from/to date range, and most also take one optional narrowing
 * filter such as product, category, user, counter, customer, doctor or payment method.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface ISalesReportService
{
    /// <summary>
    /// Daily and monthly reports take only the branch and date filters, with no extra narrowing
    /// argument.
    /// </summary>
    Task<GenericReportDto> DailySalesAsync(int? branchId, DateOnly? from, DateOnly? to, CancellationToken cancellationToken = default);

    Task<GenericReportDto> MonthlySalesAsync(int? branchId, DateOnly? from, DateOnly? to, CancellationToken cancellationToken = default);

    Task<GenericReportDto> ProductSalesAsync(int? branchId, DateOnly? from, DateOnly? to, int? productId, CancellationToken cancellationToken = default);

    Task<GenericReportDto> CategorySalesAsync(int? branchId, DateOnly? from, DateOnly? to, int? categoryId, CancellationToken cancellationToken = default);

    Task<GenericReportDto> UserSalesAsync(int? branchId, DateOnly? from, DateOnly? to, int? userId, CancellationToken cancellationToken = default);

    Task<GenericReportDto> CounterSalesAsync(int? branchId, DateOnly? from, DateOnly? to, int? counterId, CancellationToken cancellationToken = default);

    Task<GenericReportDto> CustomerSalesAsync(int? branchId, DateOnly? from, DateOnly? to, int? customerId, CancellationToken cancellationToken = default);

    Task<GenericReportDto> DoctorWiseSalesAsync(int? branchId, DateOnly? from, DateOnly? to, int? doctorId, CancellationToken cancellationToken = default);

    /// <summary>
    /// The payment filter is a method name string, not an id like the other filters.
    /// </summary>
    Task<GenericReportDto> PaymentWiseSalesAsync(int? branchId, DateOnly? from, DateOnly? to, string? paymentMethod, CancellationToken cancellationToken = default);

    /// <summary>
    /// The invoice-wise and returns reports both narrow by customer id.
    /// </summary>
    Task<GenericReportDto> InvoiceWiseSalesAsync(int? branchId, DateOnly? from, DateOnly? to, int? customerId, CancellationToken cancellationToken = default);

    Task<GenericReportDto> SalesReturnsAsync(int? branchId, DateOnly? from, DateOnly? to, int? customerId, CancellationToken cancellationToken = default);
}
