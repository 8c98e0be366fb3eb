/*
 * Checks the calculator against hand-computed lines. The first test zeroes the other inputs of the
 * shared sample, so its totals reduce to withheld tax plus two rounded taxes. The second uses the
 * unchanged 2012 sample to confirm the lower social security rate.
 */
using GSC.Messaging.Objects.Nine4x.Nine41;
using VeltaLor.PDFMapping.Nine4x.Calculators;
using Xunit;

namespace VeltaLor.PDFMapping.Nine4x.Tests
{
	public class Form941CalculatorTests
	{
		[Fact]
		public void ComputesTheLinesRoundingEachColumn2AmountToCents()
		{
			var data = Form941Returns.NewReturn<Form941Collection>(2019);
			data.Data941.Total941IncomeTaxWithheld = 1000m;
			data.Data941.TaxableSocialSecurityWages = 12345.67m;
			data.Data941.TaxableSocialSecurityTips = 0m;
			data.Data941.TaxableMedicareWagesTips = 12345.67m;
			data.Data941.AdditionalTaxableMedicareWagesTips = 0m;
			data.Data941.FractionOfCentsAdjustment = 0m;
			data.Data941.ResearchCredits = 0m;
			data.Data941.Total941Deposits = 3000m;

			var calculator = new Form941Calculator(data);

			Assert.Equal(1530.86m, calculator.TaxOnSocialSecurityWages);
			Assert.Equal(358.02m, calculator.TaxOnMedicareWagesTips);
			// 1530.86 + 358.02 = 1888.88; the total is built from the already rounded amounts.
			Assert.Equal(1888.88m, calculator.TotalTaxOnSocialSecurityAndMedicare);
			Assert.Equal(2888.88m, calculator.TotalTaxesBeforeAdjustments);
			// Adjustments and research credits are all zero here, so this equals the total before
			// adjustments.
			Assert.Equal(2888.88m, calculator.TotalTaxesAfterAdjustmentsAndNonrefundableCredits);
			Assert.Equal(0m, calculator.BalanceDue_2017AndForward);
			// Deposits of 3000 - 2888.88 = 111.12 overpaid, which is why the balance due is 0.
			Assert.Equal(111.12m, calculator.Overpayment_2017AndForward);
		}

		[Fact]
		public void Uses10Point4PercentSocialSecurityRateFor2011And2012()
		{
			var calculator = new Form941Calculator(Form941Returns.NewReturn<Form941Collection>(2012));

			Assert.Equal(5200.00m, calculator.TaxOnSocialSecurityWages);
			// 1000 of tips * 0.104 = 104.00.
			Assert.Equal(104.00m, calculator.TaxOnSocialSecurityTips);
		}
	}
}
