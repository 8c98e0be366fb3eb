/*
 * Computes Form 941 tax lines as read-only properties that are worked out again on every read,
 * from the Data941 of the collection passed to the constructor. Each column-2 tax is rounded to
 * cents, with midpoints rounded away from zero, before it enters any total.
 * TotalTaxesBeforeAdjustments adds withheld income tax, the abstract social security and Medicare
 * total and the tax on unreported tips. Derived classes supply that total, the credits, the
 * balance due and the overpayment. A null Data941 throws on the first read.
 */
using System;
using GSC.Messaging.Objects.Nine4x.Nine41;

namespace VeltaLor.PDFMapping.Nine4x.Calculators
{
	public abstract class Form941CalculatorBase
	{
		protected Form941Collection FormData { get; }

		protected Form941CalculatorBase(Form941Collection formData)
		{
			FormData = formData;
		}

		/// <summary>
		/// Years up to 2012 use 10.4%, later years 12.4%: 12345.67 * 0.124 = 1530.86308, which
		/// rounds to 1530.86, while in 2012, 50000 * 0.104 = 5200.00.
		/// </summary>
		public decimal TaxOnSocialSecurityWages => Math.Round(
			FormData.Data941.TaxableSocialSecurityWages * (FormData.Data941.FilingYear <= 2012 ? 0.104m : 0.124m), 2,
			MidpointRounding.AwayFromZero);

		public decimal TaxOnSocialSecurityTips => Math.Round(
			FormData.Data941.TaxableSocialSecurityTips * (FormData.Data941.FilingYear <= 2012 ? 0.104m : 0.124m), 2,
			MidpointRounding.AwayFromZero);

		/// <summary>
		/// 12345.67 * 0.029 = 358.02443, which rounds to 358.02.
		/// </summary>
		public decimal TaxOnMedicareWagesTips => Math.Round(FormData.Data941.TaxableMedicareWagesTips * 0.029m, 2,
			MidpointRounding.AwayFromZero);

		public decimal TaxOnAdditionalMedicareWagesTips => Math.Round(
			FormData.Data941.AdditionalTaxableMedicareWagesTips * 0.009m, 2, MidpointRounding.AwayFromZero);

		public abstract decimal TotalTaxOnSocialSecurityAndMedicare { get; }

		public decimal TotalTaxesBeforeAdjustments => FormData.Data941.Total941IncomeTaxWithheld +
		                                              TotalTaxOnSocialSecurityAndMedicare +
		                                              FormData.Data941.TaxDueOnUnreportedTips;

		/// <summary>
		/// The adjustments are added with their signs, so a FractionOfCentsAdjustment of -0.01
		/// turns 13812.00 into 13811.99.
		/// </summary>
		public decimal TotalTaxesAfterAdjustments => TotalTaxesBeforeAdjustments +
		                                             FormData.Data941.FractionOfCentsAdjustment +
		                                             FormData.Data941.SickPayAdjustment +
		                                             FormData.Data941.OtherAdjustment;

		public abstract decimal TotalTaxesAfterAdjustmentsAndNonrefundableCredits { get; }

		public abstract decimal BalanceDue_2017AndForward { get; }

		public abstract decimal Overpayment_2017AndForward { get; }
	}
}
