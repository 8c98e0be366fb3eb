/*
 * Maps the shared sample with Form941Twenty19FieldMapper and checks chosen fields as strings. Each
 * test changes one thing: depositor type, designee PIN, final return, deposit-state year or the
 * size of the deposits.
 */
using System;
using System.Globalization;
using GSC.Messaging.Objects.Nine4x.Nine41;
using VeltaLor.PDFMapping.Nine4x.FieldMapping;
using Xunit;

namespace VeltaLor.PDFMapping.Nine4x.Tests
{
	public class Form941Twenty19FieldMapperTests
	{
		public Form941Twenty19FieldMapperTests()
		{
			// xUnit builds a new instance for each test, so every test runs under en-US. The
			// asserted amount and date formats, such as "4/30/2019", depend on it.
			CultureInfo.CurrentCulture = new CultureInfo("en-US");
		}

		[Fact]
		public void MapsAMonthlyDepositorsReturnWithComputedLines()
		{
			var mapping = new Form941Twenty19FieldMapper(Form941Returns.NewReturn<Form941Collection>(2019))
				.GetFieldMapping();

			// The hyphen is dropped from the EIN, and EIN9 holds its ninth digit.
			Assert.Equal("123456789", mapping["EIN"]);
			Assert.Equal("9", mapping["EIN9"]);
			Assert.Equal("1", mapping["Qtr1"]);
			// 50000 * 0.124; the next lines are 1000 * 0.124, 51000 * 0.029 and 1000 * 0.009.
			Assert.Equal("6200.00", mapping["Box5a2"]);
			Assert.Equal("124.00", mapping["Box5b2"]);
			Assert.Equal("1479.00", mapping["Box5c2"]);
			Assert.Equal("9.00", mapping["Line5D2_2013"]);
			// 6200 + 124 + 1479 + 9 = 7812, and adding 6000 withheld gives 13812.
			Assert.Equal("7812.00", mapping["Line5E_2013"]);
			Assert.Equal("13812.00", mapping["Line6_2013"]);
			Assert.Equal("13811.99", mapping["Box10"]);
			// 13811.99 - 100 research credit; less 13000 of deposits this leaves 711.99 due.
			Assert.Equal("13711.99", mapping["TotalTaxesAfterResearchCredits"]);
			Assert.Equal("711.99", mapping["BalanceDue"]);
			Assert.Equal("0.00", mapping["OverPayment"]);
			Assert.Equal("1", mapping["Box17-2"]);
			Assert.Equal("13500.00", mapping["LiabilityQuarter"]);
			Assert.Equal("1", mapping["P4No"]);
			Assert.Equal("4/30/2019", mapping["Date"]);
			// A monthly depositor gets no Schedule B totals, and the deposit-state fields appear
			// only for 2011 and earlier.
			Assert.False(mapping.ContainsKey("TotalLiabilityQuarter"));
			Assert.False(mapping.ContainsKey("State_2_1"));
		}

		[Fact]
		public void MapsScheduleBForASemiweeklyDepositor()
		{
			var data = Form941Returns.NewReturn<Form941Collection>(2019);
			data.Data941.MonthlyDepositorIndicator = false;
			data.Data941.SemiweeklyDepositorIndicator = true;
			data.DataScheduleB.Month1.Day1Amount = 100m;
			data.DataScheduleB.Month1.Day31Amount = 50m;
			data.DataScheduleB.Month2.Day15Amount = 200m;
			data.DataScheduleB.Month3.Day2Amount = 300m;

			var mapping = new Form941Twenty19FieldMapper(data).GetFieldMapping();

			Assert.Equal("1", mapping["Box17-3"]);
			Assert.Equal("100.00", mapping["LiabilityMonth1-1"]);
			Assert.Equal("50.00", mapping["LiabilityMonth1-31"]);
			Assert.Equal("200.00", mapping["LiabilityMonth2-15"]);
			// A day that is never set still maps, as "0.00".
			Assert.Equal("0.00", mapping["LiabilityMonth3-1"]);
			Assert.Equal("150.00", mapping["TotalLiabilityMonth1"]);
			Assert.Equal("200.00", mapping["TotalLiabilityMonth2"]);
			Assert.Equal("300.00", mapping["TotalLiabilityMonth3"]);
			// 150 + 200 + 300 = 650; ReportingYear_4 is the last digit of 2019.
			Assert.Equal("650.00", mapping["TotalLiabilityQuarter"]);
			Assert.Equal("9", mapping["ReportingYear_4"]);
			Assert.False(mapping.ContainsKey("LiabilityQuarter"));
		}

		[Fact]
		public void MapsTheDesigneesPinDigitsAndNoneWhenThePinIsMissing()
		{
			var data = Form941Returns.NewReturn<Form941Collection>(2019);
			data.CompanyInfo.ThirdPartyDesigneeIndicator = true;
			data.CompanyInfo.ThirdPartyDesigneePin = "24680";

			var mapping = new Form941Twenty19FieldMapper(data).GetFieldMapping();

			Assert.Equal("1", mapping["P4Yes"]);
			// The PIN is spread one digit per field: "24680" gives PIN1 "2" through PIN5 "0".
			Assert.Equal("2", mapping["PIN1"]);
			Assert.Equal("0", mapping["PIN5"]);
			Assert.False(mapping.ContainsKey("P4No"));

			// With a null PIN the Yes box is still marked, but no PIN fields are added.
			data.CompanyInfo.ThirdPartyDesigneePin = null;
			mapping = new Form941Twenty19FieldMapper(data).GetFieldMapping();

			Assert.Equal("1", mapping["P4Yes"]);
			Assert.False(mapping.ContainsKey("PIN1"));
		}

		[Fact]
		public void MapsTheFinalWagesDateOfAFinalReturn()
		{
			var data = Form941Returns.NewReturn<Form941Collection>(2019);
			data.Data941.Final941ReturnIndicator = true;
			data.Data941.FinalWagesPaidDate = new DateTime(2019, 3, 15);

			var mapping = new Form941Twenty19FieldMapper(data).GetFieldMapping();

			Assert.Equal("1", mapping["Box18"]);
			Assert.Equal("3/15/2019", mapping["FinalDate"]);
			Assert.Equal("3/15/2019", mapping["LastCheckDate"]);
		}

		[Fact]
		public void MapsTheDepositStateCodeOnlyFor2011AndBefore()
		{
			var data = Form941Returns.NewReturn<Form941Collection>(2011);
			data.Data941.DepositStateCode = "NY";

			var mapping = new Form941Twenty19FieldMapper(data).GetFieldMapping();

			// "NY" is split into one letter per field.
			Assert.Equal("N", mapping["State_2_1"]);
			Assert.Equal("Y", mapping["State_2_2"]);

			// Only the year changes, so the missing field is due to the year alone.
			data.Data941.FilingYear = 2012;
			mapping = new Form941Twenty19FieldMapper(data).GetFieldMapping();

			Assert.False(mapping.ContainsKey("State_2_1"));
		}

		[Fact]
		public void MapsAnOverpaymentWhenDepositsExceedLine12()
		{
			var data = Form941Returns.NewReturn<Form941Collection>(2019);
			// 14000 - 13711.99 = 288.01 overpaid.
			data.Data941.Total941Deposits = 14000m;

			var mapping = new Form941Twenty19FieldMapper(data).GetFieldMapping();

			Assert.Equal("0.00", mapping["BalanceDue"]);
			Assert.Equal("288.01", mapping["OverPayment"]);
		}
	}
}
