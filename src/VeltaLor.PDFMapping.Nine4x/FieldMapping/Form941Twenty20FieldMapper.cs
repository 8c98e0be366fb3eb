using System;
using System.Collections.Generic;
using VeltaLor.PDFMapping.Extensions;
using VeltaLor.PDFMapping.Nine4x.Calculators;
using GSC.Messaging.Objects.Nine4x.Nine41;
using GSC.Messaging.Objects.Nine4x.Nine41.Twenty20;

namespace VeltaLor.PDFMapping.Nine4x.FieldMapping
{
	public class Form941Twenty20FieldMapper : Form941FieldMapperBase
	{
		/// <summary>
		/// Hides the base FormData with the same object typed as the 2020 collection so this class
		/// can reach Extra941Data. The inherited section methods keep reading the base property.
		/// </summary>
		protected readonly Form941CollectionTwenty20Q234 FormData;

		protected new Form941Twenty20Q234Calculator Calculator;

		public Form941Twenty20FieldMapper(Form941CollectionTwenty20Q234 formData) : base(formData)
		{
			FormData = formData;
			Calculator = new Form941Twenty20Q234Calculator(formData);
			// Without this, the base Calculator stays null and GetLine5a and the other inherited
			// sections that read it would throw.
			base.Calculator = Calculator;
		}

		public Dictionary<string, string> GetFieldMapping()
		{
			var fieldMapping = new Dictionary<string, string>();

			// Header
			fieldMapping.AddRange(GetHeaderMapping());

			// Lines 1 - 4
			fieldMapping.AddRange(GetLines1To4());

			// Line 5a - 5f
			fieldMapping.AddRange(GetLine5a());
			// The 5a(i) and 5a(ii) pairs are added between GetLine5a and GetLines5bTo11 to follow
			// the form's order.
			fieldMapping.Add("Box5ai1", FormData.Extra941Data.QualifiedSickLeaveWages.ToString("F2"));
			fieldMapping.Add("Box5ai2", Calculator.TaxOnQualifiedSickLeaveWages.ToString("F2"));

			fieldMapping.Add("Box5aii1", FormData.Extra941Data.QualifiedFamilyLeaveWages.ToString("F2"));
			fieldMapping.Add("Box5aii2", Calculator.TaxOnQualifiedFamilyLeaveWages.ToString("F2"));
			fieldMapping.AddRange(GetLines5bTo11());

			// Line 11b - 11d
			fieldMapping.Add("Box11b", FormData.Extra941Data.NonrefundableSickAndFamilyLeaveCredit.ToString("F2"));

			fieldMapping.Add("Box11c", FormData.Extra941Data.NonrefundableEmployeeRetentionCredit.ToString("F2"));

			fieldMapping.Add("Box11d", Calculator.TotalNonrefundableCredits.ToString("F2"));

			// Line 12 and 13
			fieldMapping.AddRange(GetLine12And13());

			// Line 13b - 13g
			fieldMapping.Add("Box13b",
				FormData.Extra941Data.DeferredEmployerShareSocialSecurityTax.ToString("F2"));
			fieldMapping.Add("Box13c",
				FormData.Extra941Data.RefundableSickAndFamilyLeaveCredit.ToString("F2"));
			fieldMapping.Add("Box13d",
				FormData.Extra941Data.RefundableEmployeeRetentionCredit.ToString("F2"));
			fieldMapping.Add("Box13e",
				Calculator.TotalDepositsDeferralsRefundableCredits.ToString("F2"));
			fieldMapping.Add("Box13f",
				FormData.Extra941Data.Form7200TotalQuarterlyAdvancesReceived.ToString("F2"));
			fieldMapping.Add("Box13g",
				Calculator.TotalDepositsDeferralsRefundableCreditsLessAdvances.ToString("F2"));

			fieldMapping.AddRange(GetLine1415AndOverpaymentIndicator());

			// Line 16
			fieldMapping.Add("Box16-1", FormData.Data941.MinimusExceptionIndicator ? "1" : "0");
			fieldMapping.Add("Box16-2", FormData.Data941.MonthlyDepositorIndicator ? "1" : "0");
			fieldMapping.Add("Box16-3", FormData.Data941.SemiweeklyDepositorIndicator ? "1" : "0");
			if (FormData.Data941.MonthlyDepositorIndicator)
			{
				fieldMapping.AddRange(GetMonthlyScheduleDepositorInfo());
			}

			// The second page repeats the company name and the full sanitized EIN as single
			// fields, unlike the per-digit header.
			fieldMapping.Add("CompanyName_3", FormData.CompanyInfo.CompanyName);
			fieldMapping.Add("EIN_1", SanitizedEIN);

			// Line 17
			fieldMapping.Add("Box17", FormData.Data941.Final941ReturnIndicator ? "1" : "0");
			if (FormData.Data941.Final941ReturnIndicator)
			{
				// Only one final-wages date field is written here, under FinalWageDate, and only
				// when the date is non-null and after DateTime.MinValue.
				if (FormData.Data941.FinalWagesPaidDate > DateTime.MinValue)
				{
					fieldMapping.Add("FinalWageDate", FormData.Data941.FinalWagesPaidDate?.ToShortDateString());
				}
			}

			// Line 18
			fieldMapping.Add("Box18", FormData.Data941.SeasonalEmployerIndicator ? "1" : "0");

			// Line 19
			fieldMapping.Add("Box19",
				FormData.Extra941Data.QualifiedHealthPlanExpensesAndSickLeaveWages.ToString("F2"));

			// Line 20
			fieldMapping.Add("Box20",
				FormData.Extra941Data.QualifiedHealthPlanExpensesAndFamilyLeaveWages.ToString("F2"));

			// Line 21
			fieldMapping.Add("Box21",
				FormData.Extra941Data.QualifiedEmployeeRetentionCreditWages.ToString("F2"));

			// Line 22
			fieldMapping.Add("Box22",
				FormData.Extra941Data.QualifiedHealthPlanExpensesFromEmployeeRetentionCreditWages.ToString("F2"));

			// Line 23
			fieldMapping.Add("Box23",
				FormData.Extra941Data.Form5884CQuarterlyCredit.ToString("F2"));

			// Line 24
			fieldMapping.Add("Box24",
				FormData.Extra941Data.QualifiedMarchEmployeeRetentionCreditWages.ToString("F2"));

			// Line 25
			fieldMapping.Add("Box25",
				FormData.Extra941Data.QualifiedHealthPlanExpensesFromMarchEmployeeRetentionCreditWages.ToString("F2"));

			// Third Party Designee
			if (FormData.CompanyInfo.ThirdPartyDesigneeIndicator)
			{
				fieldMapping.AddRange(GetPart4Yes());
			}
			else
			{
				fieldMapping.Add(GetPart4No());
			}


			// Part 5
			fieldMapping.AddRange(GetPart5());

			// Schedule B : Just applicable to Semiweekly depositors
			if (FormData.Data941.SemiweeklyDepositorIndicator)
			{
				fieldMapping.AddRange(GetScheduleB());
			}

			return fieldMapping;
		}
	}
}
