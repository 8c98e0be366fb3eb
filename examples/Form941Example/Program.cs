/*
 * Builds two sample Form 941 returns that share the same company and quarter figures, maps each
 * with the field mapper for its form year, and prints every field name and value to the console.
 * Fill is generic, so one setup serves both collection types and still returns the caller's own
 * type; that lets data2020 reach Extra941Data afterwards.
 */
using System;
using System.Collections.Generic;
using GSC.Messaging.Objects.Nine4x.Nine41;
using GSC.Messaging.Objects.Nine4x.Nine41.Twenty20;
using VeltaLor.PDFMapping.Nine4x.FieldMapping;

namespace Form941Example
{
	public static class Program
	{
		public static void Main()
		{
			var data2019 = Fill(new Form941Collection(), 2019, 1);
			Print("Form 941 (2019 layout), 2019 Q1", new Form941Twenty19FieldMapper(data2019).GetFieldMapping());

			// The 2020 type is filed for quarter 2, and its leave-credit figures are added only
			// after Fill.
			var data2020 = Fill(new Form941CollectionTwenty20Q234(), 2020, 2);
			// This must be assigned before the mapper runs, because the 2020 mapping reads these
			// leave amounts and credits.
			data2020.Extra941Data = new Extra941Data
			{
				QualifiedSickLeaveWages = 2000m,
				NonrefundableSickAndFamilyLeaveCredit = 124m,
				RefundableSickAndFamilyLeaveCredit = 1500m
			};
			Print("Form 941 (2020), 2020 Q2", new Form941Twenty20FieldMapper(data2020).GetFieldMapping());
		}

		/// <summary>
		/// Fill sets properties on the object it is given and returns that same object. It leaves
		/// DataScheduleB unset, and this sample is a monthly depositor.
		/// </summary>
		private static T Fill<T>(T data, int filingYear, int filingQuarter) where T : Form941Collection
		{
			data.CompanyInfo = new CompanyInfo
			{
				Ein = "12-3456789",
				CompanyName = "Example Bakery LLC",
				CompanyAddress = "1 Main St",
				CompanyCity = "Springfield",
				CompanyState = "IL",
				CompanyZip = "62701",
				ContactName = "Pat Doe",
				ContactTitle = "Owner"
			};
			data.Data941 = new Data941
			{
				FilingYear = filingYear,
				FilingQuarter = filingQuarter,
				Total941Employees = 4,
				Total941Wages = 42000m,
				Total941IncomeTaxWithheld = 4800m,
				TaxableSocialSecurityWages = 42000m,
				TaxableMedicareWagesTips = 42000m,
				Total941Deposits = 11000m,
				MonthlyDepositorIndicator = true,
				FirstMonthLiability = 3700m,
				SecondMonthLiability = 3700m,
				ThirdMonthLiability = 3700m,
				ContactDate = DateTime.Today
			};
			return data;
		}

		private static void Print(string title, Dictionary<string, string> fieldMapping)
		{
			Console.WriteLine(title);
			// Fields print in the dictionary's enumeration order, and Dictionary does not promise
			// that this matches insertion order.
			foreach (var field in fieldMapping)
			{
				Console.WriteLine($"  {field.Key} = {field.Value}");
			}
		}
	}
}
