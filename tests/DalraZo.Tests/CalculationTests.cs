/*
 * Checks the sale and tax arithmetic with worked figures: line pricing, totals and round-off, the
 * CGST/SGST/IGST split, taxable value and the intra-state test.
 */
using System.Globalization;
using DalraZo.Application.Calculations;

namespace DalraZo.Tests;

public sealed class CalculationTests
{
    [Fact]
    public void ComputeLine_applies_a_percent_discount_and_splits_gst_within_a_state()
    {
        // Gross 10 × 25 = 250, a 10% discount of 25, taxable 225, 12% GST of 27 split 13.5 each,
        // and a line total of 225 + 27 = 252.
        SaleLineResult line = SaleCalculator.ComputeLine(10m, 25m, 10m, 0m, 12m, intraState: true);

        Assert.Equal(new SaleLineResult(250m, 25m, 225m, 27m, 13.5m, 13.5m, 0m, 252m), line);
    }

    [Fact]
    public void SumTotals_adds_the_lines_and_rounds_to_the_rupee()
    {
        var lines = new[]
        {
            SaleCalculator.ComputeLine(10m, 25m, 10m, 0m, 12m, intraState: true),
            SaleCalculator.ComputeLine(3m, 99.99m, 0m, 0m, 5m, intraState: true),
        };

        SaleTotals totals = SaleCalculator.SumTotals(lines, null);

        // Second line: 3 × 99.99 = 299.97, and 5% tax of 14.9985 rounds to 15.00, split 7.50 each;
        // 252 + 314.97 = 566.97 rounds up by 0.03 to 567.
        Assert.Equal(new SaleTotals(549.97m, 25m, 21m, 21m, 0m, 0.03m, 567m), totals);
    }

    [Fact]
    public void Tax_between_states_is_integrated_only_and_SumTax_adds_each_share()
    {
        LineTaxResult inter = TaxCalculator.ComputeLine(1000m, 100m, 18m, intraState: false);
        LineTaxResult intra = TaxCalculator.ComputeLine(200m, 0m, 5m, intraState: true);

        // Between states, all 18% of the 900 taxable value is IGST.
        Assert.Equal(new LineTaxResult(900m, 162m, 0m, 0m, 162m, 1062m), inter);
        // The 200 intra-state line adds 5 + 5 and the inter-state line adds 162, summed share by
        // share.
        Assert.Equal((5m, 5m, 162m), TaxCalculator.SumTax(new[] { inter, intra }));
    }

    [Theory]
    [InlineData("10", "50", "10")]
    [InlineData("0", "12.345", "12.345")]
    public void A_positive_percent_wins_and_otherwise_the_override_is_used_unrounded(
        string percent, string discountOverride, string expectedDiscount)
    {
        SaleLineResult line = SaleCalculator.ComputeLine(
            1m, 100m, D(percent), D(discountOverride), 0m, intraState: true);

        // At 10% of 100, the override of 50 is ignored; at 0%, the override 12.345 is used as
        // given, without rounding.
        Assert.Equal(D(expectedDiscount), line.DiscountAmount);
    }

    [Theory]
    [InlineData("1234.50", null, "0.50", "1235.00")]
    [InlineData("1234.49", null, "-0.49", "1234.00")]
    [InlineData("1234.49", "0", "0", "1234.49")]
    public void Round_off_is_half_away_from_zero_unless_one_is_supplied(
        string pretotal, string? supplied, string expectedRoundOff, string expectedTotal)
    {
        // Only the line total is set, so the test exercises just the round-off.
        var line = new SaleLineResult(0m, 0m, 0m, 0m, 0m, 0m, 0m, D(pretotal));

        SaleTotals totals = SaleCalculator.SumTotals(new[] { line }, supplied is null ? null : D(supplied));

        Assert.Equal(D(expectedRoundOff), totals.RoundOff);
        Assert.Equal(D(expectedTotal), totals.TotalAmount);
    }

    [Fact]
    public void The_state_share_within_a_state_takes_the_rounded_down_half()
    {
        // 1 × 5% = 0.05 cannot split evenly, so the state share gets 0.02 and the other share the
        // remaining 0.03.
        Assert.Equal(new TaxSplit(0.05m, 0.03m, 0.02m, 0m), TaxCalculator.SplitTax(1m, 5m, intraState: true));
    }

    [Theory]
    [InlineData("100", "0")]
    [InlineData("-100", "-5")]
    [InlineData("0.09", "5")]
    public void No_rate_or_tax_that_rounds_to_zero_splits_to_zeros(string taxable, string rate)
    {
        // 0.09 × 5% = 0.0045 rounds to 0.00, and a rate of zero or below gives no tax, so each
        // case returns the all-zero default.
        Assert.Equal(default, TaxCalculator.SplitTax(D(taxable), D(rate), intraState: true));
    }

    [Fact]
    public void A_discount_above_the_gross_leaves_no_taxable_value()
    {
        // The result is held at zero rather than going negative.
        Assert.Equal(0m, TaxCalculator.TaxableValue(100m, 150m));
    }

    [Theory]
    [InlineData("", "Kerala", null)]
    [InlineData("Kerala", "  ", null)]
    [InlineData(" Kerala ", "kerala", true)]
    [InlineData("Kerala", "Tamil Nadu", false)]
    public void IsIntraState_is_unknown_for_a_blank_state_and_trims_and_ignores_case(
        string seller, string buyer, bool? expected)
    {
        Assert.Equal(expected, TaxCalculator.IsIntraState(seller, buyer));
    }

    /// <summary>
    /// InvariantCulture keeps the dot as the decimal separator on any machine; inline data is
    /// passed as strings because attribute arguments cannot be decimal.
    /// </summary>
    private static decimal D(string value) => decimal.Parse(value, CultureInfo.InvariantCulture);
}
