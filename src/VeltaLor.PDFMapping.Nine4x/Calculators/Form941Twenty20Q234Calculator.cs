/*
 * Adds the 2020 leave and retention lines to the inherited calculation. Taxes on qualified sick
 * and family leave wages join the social security and Medicare total, and nonrefundable credits
 * come off the adjusted total. Deposits, the deferral and the refundable credits, less Form 7200
 * advances, are then compared with that total to give a balance due or an overpayment. At most one
 * of those two is nonzero. Every member that reads Extra941Data throws if it is null.
 */
using System;
using GSC.Messaging.Objects.Nine4x.Nine41.Twenty20;

namespace VeltaLor.PDFMapping.Nine4x.Calculators
{
	public class Form941Twenty20Q234Calculator : Form941Calculator
	{
		/// <summary>
		/// This hides the base FormData with the derived type so Extra941Data can be reached. Both
		/// properties are set from the same argument, so inherited members read the same object.
		/// </summary>
		protected new Form941CollectionTwenty20Q234 FormData { get; }

		public Form941Twenty20Q234Calculator(Form941CollectionTwenty20Q234 formData) : base(formData)
		{
			FormData = formData;
		}

		/// <summary>
		/// Leave wages use 6.2%: 1000 gives 62.00 and 500 gives 31.00.
		/// </summary>
		public decimal TaxOnQualifiedSickLeaveWages => Math.Round(
			FormData.Extra941Data.QualifiedSickLeaveWages * 0.062m, 2, MidpointRounding.AwayFromZero);

		public decimal TaxOnQualifiedFamilyLeaveWages => Math.Round(
			FormData.Extra941Data.QualifiedFamilyLeaveWages * 0.062m, 2, MidpointRounding.AwayFromZero);

		/// <summary>
		/// For the test return this is 7812.00 + 62.00 + 31.00 = 7905.00.
		/// </summary>
		public override decimal TotalTaxOnSocialSecurityAndMedicare => base.TotalTaxOnSocialSecurityAndMedicare +
		                                                               TaxOnQualifiedSickLeaveWages +
		                                                               TaxOnQualifiedFamilyLeaveWages;

		/// <summary>
		/// Research credits 100 + leave credit 200 + retention credit 300 = 600.
		/// </summary>
		public decimal TotalNonrefundableCredits => FormData.Data941.ResearchCredits +
		                                            FormData.Extra941Data.NonrefundableSickAndFamilyLeaveCredit +
		                                            FormData.Extra941Data.NonrefundableEmployeeRetentionCredit;

		/// <summary>
		/// 13904.99 - 600 = 13304.99.
		/// </summary>
		public override decimal TotalTaxesAfterAdjustmentsAndNonrefundableCredits =>
			TotalTaxesAfterAdjustments - TotalNonrefundableCredits;

		/// <summary>
		/// 13000 + 500 + 100 + 50 = 13650.
		/// </summary>
		public decimal TotalDepositsDeferralsRefundableCredits => FormData.Data941.Total941Deposits +
		                                                          FormData.Extra941Data.DeferredEmployerShareSocialSecurityTax +
		                                                          FormData.Extra941Data.RefundableSickAndFamilyLeaveCredit +
		                                                          FormData.Extra941Data.RefundableEmployeeRetentionCredit;

		/// <summary>
		/// Subtracting 1000 of advances gives 12650.
		/// </summary>
		public decimal TotalDepositsDeferralsRefundableCreditsLessAdvances =>
			TotalDepositsDeferralsRefundableCredits - FormData.Extra941Data.Form7200TotalQuarterlyAdvancesReceived;

		/// <summary>
		/// 13304.99 - 12650 = 654.99 due. When the two totals are equal, both this and the
		/// overpayment are zero.
		/// </summary>
		public override decimal BalanceDue_2017AndForward => TotalTaxesAfterAdjustmentsAndNonrefundableCredits >
		                                                     TotalDepositsDeferralsRefundableCreditsLessAdvances
			? TotalTaxesAfterAdjustmentsAndNonrefundableCredits - TotalDepositsDeferralsRefundableCreditsLessAdvances
			: decimal.Zero;

		public override decimal Overpayment_2017AndForward => TotalDepositsDeferralsRefundableCreditsLessAdvances >
		                                                      TotalTaxesAfterAdjustmentsAndNonrefundableCredits
			? TotalDepositsDeferralsRefundableCreditsLessAdvances - TotalTaxesAfterAdjustmentsAndNonrefundableCredits
			: decimal.Zero;
	}
}
