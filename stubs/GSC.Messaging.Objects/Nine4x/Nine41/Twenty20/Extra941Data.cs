// Stand-in for the maker's GSC.Messaging.Objects package: plain data objects holding only the members this library reads.

namespace GSC.Messaging.Objects.Nine4x.Nine41.Twenty20
{
	public class Extra941Data
	{
		public decimal QualifiedSickLeaveWages { get; set; }
		public decimal QualifiedFamilyLeaveWages { get; set; }
		public decimal NonrefundableSickAndFamilyLeaveCredit { get; set; }
		public decimal NonrefundableEmployeeRetentionCredit { get; set; }
		public decimal DeferredEmployerShareSocialSecurityTax { get; set; }
		public decimal RefundableSickAndFamilyLeaveCredit { get; set; }
		public decimal RefundableEmployeeRetentionCredit { get; set; }
		public decimal Form7200TotalQuarterlyAdvancesReceived { get; set; }
		public decimal QualifiedHealthPlanExpensesAndSickLeaveWages { get; set; }
		public decimal QualifiedHealthPlanExpensesAndFamilyLeaveWages { get; set; }
		public decimal QualifiedEmployeeRetentionCreditWages { get; set; }
		public decimal QualifiedHealthPlanExpensesFromEmployeeRetentionCreditWages { get; set; }
		public decimal Form5884CQuarterlyCredit { get; set; }
		public decimal QualifiedMarchEmployeeRetentionCreditWages { get; set; }
		public decimal QualifiedHealthPlanExpensesFromMarchEmployeeRetentionCreditWages { get; set; }
	}
}
