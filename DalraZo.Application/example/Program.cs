using System.Globalization;
using System.Text.Json;
using DalraZo.Application.Calculations;
using DalraZo.Application.DTOs;

// Prices a sale from the command line: the two states decide CGST+SGST or IGST, and each item is
// QTY:RATE:DISCOUNT_PERCENT:GST_RATE.
if (args.Length < 3)
{
    Console.Error.WriteLine("usage: SELLER_STATE BUYER_STATE QTY:RATE:DISCOUNT_PERCENT:GST_RATE [more items]");
    return 2;
}

var json = new JsonSerializerOptions { WriteIndented = true };
bool? intraState = TaxCalculator.IsIntraState(args[0], args[1]);
if (intraState is null)
{
    string blank = string.IsNullOrWhiteSpace(args[0]) ? "Seller" : "Buyer";
    Console.WriteLine(JsonSerializer.Serialize(
        ApiResponse.Fail($"{blank} state is blank, so the GST split cannot be decided."), json));
    return 1;
}

var lines = args.Skip(2).Select(item =>
{
    decimal[] parts = item.Split(':').Select(part => decimal.Parse(part, CultureInfo.InvariantCulture)).ToArray();
    return SaleCalculator.ComputeLine(parts[0], parts[1], parts[2], 0m, parts[3], intraState.Value);
}).ToList();
SaleTotals totals = SaleCalculator.SumTotals(lines, null);

Console.WriteLine(JsonSerializer.Serialize(ApiResponse<PricedSale>.Ok(new PricedSale(lines, totals)), json));
return 0;

/// <summary>The priced lines of a sale with their totals.</summary>
internal sealed record PricedSale(IReadOnlyList<SaleLineResult> Lines, SaleTotals Totals);
