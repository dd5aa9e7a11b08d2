/*
 * Works out the amounts for each sale line and the invoice totals, rounding to two decimal places
 * with midpoints away from zero. ComputeLine rounds the gross amount, picks the discount and
 * passes both to TaxCalculator.ComputeLine for the taxable value, tax split and line total.
 * SumTotals adds up the finished lines and feeds them back into TaxCalculator.SumTax for the tax
 * totals. It then rounds the grand total to a whole unit unless a round-off is supplied.
 */
namespace DalraZo.Application.Calculations;

public static class SaleCalculator
{
    private const int DecimalPlaces = 2;

    public static SaleLineResult ComputeLine(
        decimal quantity,
        decimal sellingRate,
        decimal discountPercent,
        decimal discountAmountOverride,
        decimal gstRate,
        bool intraState)
    {
        decimal gross = Round(quantity * sellingRate);
        // A positive percent wins and the override is ignored. For example, a gross of 100.01 at
        // 10% gives 10.001, which rounds to 10.00. A zero or negative percent uses the override as
        // given.
        decimal discountAmount = discountPercent > 0
            ? Round(gross * discountPercent / 100m)
            : discountAmountOverride;

        var tax = TaxCalculator.ComputeLine(gross, discountAmount, gstRate, intraState);

        return new SaleLineResult(
            gross, discountAmount,
            tax.TaxableValue, tax.GstAmount, tax.CgstAmount, tax.SgstAmount, tax.IgstAmount,
            tax.LineTotal);
    }

    public static SaleTotals SumTotals(IReadOnlyList<SaleLineResult> lines, decimal? roundOffOverride)
    {
        // An empty list sums to zero, so every total comes out zero unless a round-off override is
        // given.
        decimal subtotal = Round(lines.Sum(l => l.Gross));
        decimal discount = Round(lines.Sum(l => l.DiscountAmount));
        var (cgst, sgst, igst) = TaxCalculator.SumTax(lines.Select(l =>
            new LineTaxResult(l.TaxableValue, l.GstAmount, l.CgstAmount, l.SgstAmount, l.IgstAmount, l.LineTotal)));
        // Each LineTotal is already rounded to two places, so this sum needs no further rounding.
        decimal pretotal = lines.Sum(l => l.LineTotal);

        decimal roundOff;
        if (roundOffOverride.HasValue)
        {
            // The override is taken as is and only the final total is rounded.
            roundOff = roundOffOverride.Value;
        }
        else
        {
            // For example, 1234.50 becomes 1235 with a round-off of 0.50, and 1234.49 becomes 1234
            // with -0.49.
            decimal rounded = Math.Round(pretotal, 0, MidpointRounding.AwayFromZero);
            roundOff = Round(rounded - pretotal);
        }

        decimal total = Round(pretotal + roundOff);
        return new SaleTotals(subtotal, discount, cgst, sgst, igst, roundOff, total);
    }

    private static decimal Round(decimal value) => Math.Round(value, DecimalPlaces, MidpointRounding.AwayFromZero);
}

public readonly record struct SaleLineResult(
    decimal Gross,
    decimal DiscountAmount,
    decimal TaxableValue,
    decimal GstAmount,
    decimal CgstAmount,
    decimal SgstAmount,
    decimal IgstAmount,
    decimal LineTotal);

public readonly record struct SaleTotals(
    decimal Subtotal,
    decimal DiscountAmount,
    decimal CgstAmount,
    decimal SgstAmount,
    decimal IgstAmount,
    decimal RoundOff,
    decimal TotalAmount);
