namespace DalraZo.Application.Calculations;

/// <summary>Computed result for a single return line.</summary>
public readonly record struct ReturnLineResult(
    decimal Gross,
    decimal DiscountAmount,
    decimal TaxableValue,
    decimal GstAmount,
    decimal CgstAmount,
    decimal SgstAmount,
    decimal IgstAmount,
    decimal LineTotal);

/// <summary>Computed header totals for a return.</summary>
public readonly record struct ReturnTotals(
    decimal Subtotal,
    decimal DiscountAmount,
    decimal CgstAmount,
    decimal SgstAmount,
    decimal IgstAmount,
    decimal RoundOff,
    decimal TotalAmount);
