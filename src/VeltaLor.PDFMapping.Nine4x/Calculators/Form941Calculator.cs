/*
 * Produces a Form 941's closing figures: it sums four base-class tax amounts, subtracts research
 * credits from the post-adjustment total, and weighs that net tax against total deposits to yield
 * a balance due or an overpayment.
 */
using GSC.Messaging.Objects.Nine4x.Nine41;

namespace VeltaLor.PDFMapping.Nine4x.Calculators
{
	public class Form941Calculator : Form941CalculatorBase
	{
		public Form941Calculator(Form941Collection formData) : base(formData)
		{
		}

		public override decimal TotalTaxOnSocialSecurityAndMedicare => TaxOnSocialSecurityWages + TaxOnSocialSecurityTips +
		                                                               TaxOnMedicareWagesTips +
		                                                               TaxOnAdditionalMedicareWagesTips;

		public override decimal TotalTaxesAfterAdjustmentsAndNonrefundableCredits =>
			TotalTaxesAfterAdjustments - FormData.Data941.ResearchCredits;

		/// <summary>
		/// The two comparisons mirror each other, so at most one is nonzero: net tax 1000 with
		/// deposits 800 gives 200 due and 0 overpaid, and equal amounts give 0 for both.
		/// </summary>
		public override decimal BalanceDue_2017AndForward => TotalTaxesAfterAdjustmentsAndNonrefundableCredits >
		                                                     FormData.Data941.Total941Deposits
			? TotalTaxesAfterAdjustmentsAndNonrefundableCredits - FormData.Data941.Total941Deposits
			: decimal.Zero;

		public override decimal Overpayment_2017AndForward => FormData.Data941.Total941Deposits >
		                                                      TotalTaxesAfterAdjustmentsAndNonrefundableCredits
			? FormData.Data941.Total941Deposits - TotalTaxesAfterAdjustmentsAndNonrefundableCredits
			: decimal.Zero;
	}
}
