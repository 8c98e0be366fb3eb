// Stand-in for the maker's GSC.Messaging.Objects package: plain data objects holding only the members this library reads.

using System;

namespace GSC.Messaging.Objects.Nine4x.Nine41
{
	public class Data941
	{
		public int FilingYear { get; set; }
		public int FilingQuarter { get; set; }
		public int Total941Employees { get; set; }
		public decimal Total941Wages { get; set; }
		public decimal Total941IncomeTaxWithheld { get; set; }
		public decimal TaxableSocialSecurityWages { get; set; }
		public decimal TaxableSocialSecurityTips { get; set; }
		public decimal TaxableMedicareWagesTips { get; set; }
		public decimal AdditionalTaxableMedicareWagesTips { get; set; }
		public decimal TaxDueOnUnreportedTips { get; set; }
		public decimal FractionOfCentsAdjustment { get; set; }
		public decimal SickPayAdjustment { get; set; }
		public decimal OtherAdjustment { get; set; }
		public decimal ResearchCredits { get; set; }
		public decimal Total941Deposits { get; set; }
		public decimal FirstMonthLiability { get; set; }
		public decimal SecondMonthLiability { get; set; }
		public decimal ThirdMonthLiability { get; set; }
		public bool NotSubjectToIndicator { get; set; }
		public bool ApplyToNextIndicator { get; set; }
		public bool RefundIndicator { get; set; }
		public bool MinimusExceptionIndicator { get; set; }
		public bool MonthlyDepositorIndicator { get; set; }
		public bool SemiweeklyDepositorIndicator { get; set; }
		public bool Final941ReturnIndicator { get; set; }
		public bool SeasonalEmployerIndicator { get; set; }
		public string DepositStateCode { get; set; }
		public string ContactSignature { get; set; }
		public DateTime? ContactDate { get; set; }
		public DateTime? FinalWagesPaidDate { get; set; }
	}
}
