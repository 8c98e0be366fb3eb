/*
 * Builds a fully populated sample return of any collection type that has a parameterless
 * constructor. Each call returns a new object, so a test can change it without affecting others.
 * For the 2020 type, Extra941Data stays null until the test assigns it.
 */
using System;
using GSC.Messaging.Objects.Nine4x.Nine41;

namespace VeltaLor.PDFMapping.Nine4x.Tests
{
	public static class Form941Returns
	{
		public static T NewReturn<T>(int filingYear) where T : Form941Collection, new()
		{
			return new T
			{
				CompanyInfo = new CompanyInfo
				{
					Ein = "12-3456789",
					CompanyName = "Example Co",
					ContactName = "Pat Doe"
				},
				Data941 = new Data941
				{
					FilingYear = filingYear,
					FilingQuarter = 1,
					Total941Employees = 5,
					Total941Wages = 50000m,
					Total941IncomeTaxWithheld = 6000m,
					TaxableSocialSecurityWages = 50000m,
					TaxableSocialSecurityTips = 1000m,
					TaxableMedicareWagesTips = 51000m,
					AdditionalTaxableMedicareWagesTips = 1000m,
					FractionOfCentsAdjustment = -0.01m,
					ResearchCredits = 100m,
					Total941Deposits = 13000m,
					MonthlyDepositorIndicator = true,
					FirstMonthLiability = 4000m,
					SecondMonthLiability = 4500m,
					ThirdMonthLiability = 5000m,
					ContactDate = new DateTime(2019, 4, 30)
				},
				DataScheduleB = new DataScheduleB
				{
					Month1 = new ScheduleBMonthlyAmounts(),
					Month2 = new ScheduleBMonthlyAmounts(),
					Month3 = new ScheduleBMonthlyAmounts()
				}
			};
		}
	}
}
