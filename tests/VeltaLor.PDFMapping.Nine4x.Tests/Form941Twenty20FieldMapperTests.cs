/*
 * Maps a 2020 second-quarter return whose leave and retention figures are set in the constructor,
 * which xUnit runs again for each test, and checks the leave taxes, credits and final balance.
 */
using System.Globalization;
using GSC.Messaging.Objects.Nine4x.Nine41.Twenty20;
using VeltaLor.PDFMapping.Nine4x.FieldMapping;
using Xunit;

namespace VeltaLor.PDFMapping.Nine4x.Tests
{
	public class Form941Twenty20FieldMapperTests
	{
		private readonly Form941CollectionTwenty20Q234 data;

		public Form941Twenty20FieldMapperTests()
		{
			CultureInfo.CurrentCulture = new CultureInfo("en-US");
			data = Form941Returns.NewReturn<Form941CollectionTwenty20Q234>(2020);
			data.Data941.FilingQuarter = 2;
			data.Extra941Data = new Extra941Data
			{
				QualifiedSickLeaveWages = 1000m,
				QualifiedFamilyLeaveWages = 500m,
				NonrefundableSickAndFamilyLeaveCredit = 200m,
				NonrefundableEmployeeRetentionCredit = 300m,
				DeferredEmployerShareSocialSecurityTax = 500m,
				RefundableSickAndFamilyLeaveCredit = 100m,
				RefundableEmployeeRetentionCredit = 50m,
				Form7200TotalQuarterlyAdvancesReceived = 1000m
			};
		}

		[Fact]
		public void MapsA2020Q2ReturnWithItsLeaveAndRetentionCreditLines()
		{
			var mapping = new Form941Twenty20FieldMapper(data).GetFieldMapping();

			Assert.Equal("1", mapping["Qtr2"]);
			Assert.Equal("62.00", mapping["Box5ai2"]);
			Assert.Equal("31.00", mapping["Box5aii2"]);
			Assert.Equal("7905.00", mapping["Line5E_2013"]);
			// 7905.00 + 6000 withheld - 0.01 = 13904.99.
			Assert.Equal("13904.99", mapping["Box10"]);
			Assert.Equal("600.00", mapping["Box11d"]);
			Assert.Equal("13304.99", mapping["TotalTaxesAfterResearchCredits"]);
			Assert.Equal("13650.00", mapping["Box13e"]);
			Assert.Equal("12650.00", mapping["Box13g"]);
			// 13304.99 - 12650.00 (13650 less 1000 of advances).
			Assert.Equal("654.99", mapping["BalanceDue"]);
			Assert.Equal("0.00", mapping["OverPayment"]);
		}

		[Fact]
		public void MapsAnOverpaymentWhenLine13gExceedsLine12()
		{
			data.Extra941Data.Form7200TotalQuarterlyAdvancesReceived = 0m;

			var mapping = new Form941Twenty20FieldMapper(data).GetFieldMapping();

			Assert.Equal("0.00", mapping["BalanceDue"]);
			Assert.Equal("345.01", mapping["OverPayment"]);
		}
	}
}
