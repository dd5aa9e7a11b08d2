/*
 * Works out the tax for one line. It takes the taxable value after the discount, charges tax at a
 * percent rate, and splits that tax into CGST and SGST halves within a state or puts it all in
 * IGST otherwise. ComputeLine runs TaxableValue, then SplitTax, then adds the tax to get the line
 * total. SumTax adds the split amounts across lines, and IsIntraState chooses the split from two
 * state strings.
 */
namespace DalraZo.Application.Calculations;

public static class TaxCalculator
{
    private const int DecimalPlaces = 2;

    /// <summary>
    /// A discount larger than the gross gives a taxable value of zero, never a negative one.
    /// </summary>
    public static decimal TaxableValue(decimal gross, decimal discountAmount)
        => Round(Math.Max(0m, gross - discountAmount));

    public static TaxSplit SplitTax(decimal taxableValue, decimal gstRate, bool intraState)
    {
        decimal gstAmount = Round(taxableValue * gstRate / 100m);
        // A rate that is not positive, or tax that rounds to zero or below, returns all zeros. For
        // example, 0.04 at 5% is 0.002, which rounds to 0.00.
        if (gstRate <= 0m || gstAmount <= 0m)
        {
            return new TaxSplit(0m, 0m, 0m, 0m);
        }

        if (intraState)
        {
            // With an odd last digit the extra cent goes to CGST. For example, 0.05 splits into
            // 0.03 and 0.02, so the two halves always add up to gstAmount.
            decimal cgst = Round(gstAmount / 2m);
            decimal sgst = Round(gstAmount - cgst);
            return new TaxSplit(gstAmount, cgst, sgst, 0m);
        }
        else
        {
            return new TaxSplit(gstAmount, 0m, 0m, gstAmount);
        }
    }

    public static LineTaxResult ComputeLine(decimal gross, decimal discountAmount, decimal gstRate, bool intraState)
    {
        decimal taxable = TaxableValue(gross, discountAmount);
        TaxSplit split = SplitTax(taxable, gstRate, intraState);
        decimal lineTotal = Round(taxable + split.GstAmount);
        return new LineTaxResult(taxable, split.GstAmount, split.CgstAmount, split.SgstAmount, split.IgstAmount, lineTotal);
    }

    public static (decimal Cgst, decimal Sgst, decimal Igst) SumTax(IEnumerable<LineTaxResult> lines)
    {
        // A sequence that is not already a collection is read into a list once, so the three sums
        // below do not each run the source again.
        var list = lines as IReadOnlyCollection<LineTaxResult> ?? lines.ToList();
        return (
            Round(list.Sum(l => l.CgstAmount)),
            Round(list.Sum(l => l.SgstAmount)),
            Round(list.Sum(l => l.IgstAmount)));
    }

    /// Returns true when both states match — CGST+SGST applies. False — IGST.
    /// Null when either state is unknown.
    public static bool? IsIntraState(string stateA, string stateB)
    {
        if (string.IsNullOrWhiteSpace(stateA) || string.IsNullOrWhiteSpace(stateB))
        {
            return null;
        }
        // Both states are trimmed and compared ordinally, ignoring case, so " Abc " matches "abc".
        return string.Equals(stateA.Trim(), stateB.Trim(), StringComparison.OrdinalIgnoreCase);
    }

    private static decimal Round(decimal value) => Math.Round(value, DecimalPlaces, MidpointRounding.AwayFromZero);
}

public readonly record struct TaxSplit(decimal GstAmount, decimal CgstAmount, decimal SgstAmount, decimal IgstAmount);

public readonly record struct LineTaxResult(
    decimal TaxableValue,
    decimal GstAmount,
    decimal CgstAmount,
    decimal SgstAmount,
    decimal IgstAmount,
    decimal LineTotal);
