/*
 * Turns a Form941Collection into PDF field-name/value pairs for Form 941 and its Schedule B. The
 * abstract base builds one group of pairs per form section, reading entries from FormData and
 * derived totals from a Calculator that the subclass constructor must assign first. The 2019
 * mapper's GetFieldMapping calls those groups in form order into one Dictionary, inserting year-
 * and flag-dependent pairs between them. Amounts are formatted with "F2", and most check boxes
 * become "1" or "0".
 */
using System;
using System.Collections.Generic;
using VeltaLor.PDFMapping.Extensions;
using VeltaLor.PDFMapping.Nine4x.Calculators;
using GSC.Messaging.Objects.Nine4x.Nine41;

namespace VeltaLor.PDFMapping.Nine4x.FieldMapping
{
	public abstract class Form941FieldMapperBase
	{
		protected Form941Collection FormData { get; }
		/// <summary>
		/// The base class never sets this. GetLine5a, GetLines5bTo11, GetLine12And13 and
		/// GetLine1415AndOverpaymentIndicator dereference it, so it must be non-null before any of
		/// them runs.
		/// </summary>
		protected Form941CalculatorBase Calculator { get; set; }

		public Form941FieldMapperBase(Form941Collection formData)
		{
			FormData = formData;
		}

		/// <summary>
		/// Strips hyphens and spaces and is recomputed on each access; for example "12-3456789"
		/// becomes "123456789", whose nine characters feed the per-digit EIN fields.
		/// </summary>
		protected string SanitizedEIN => FormData.CompanyInfo.Ein.Replace("-", "").Replace(" ", "").Trim();

		/// <summary>
		/// The per-digit fields take characters 0 to 8 of the sanitized EIN, so an EIN shorter than
		/// nine characters makes Substring throw ArgumentOutOfRangeException. Exactly one quarter
		/// box gets "1" when FilingQuarter is 1 to 4, and the others get " 0" with a leading space.
		/// A quarter outside 1 to 4 leaves all four boxes at " 0".
		/// </summary>
		protected IEnumerable<KeyValuePair<string, string>> GetHeaderMapping()
		{
			return new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("EIN", SanitizedEIN),
				new KeyValuePair<string, string>("EIN1", SanitizedEIN.Substring(0, 1)),
				new KeyValuePair<string, string>("EIN2", SanitizedEIN.Substring(1, 1)),
				new KeyValuePair<string, string>("EIN3", SanitizedEIN.Substring(2, 1)),
				new KeyValuePair<string, string>("EIN4", SanitizedEIN.Substring(3, 1)),
				new KeyValuePair<string, string>("EIN5", SanitizedEIN.Substring(4, 1)),
				new KeyValuePair<string, string>("EIN6", SanitizedEIN.Substring(5, 1)),
				new KeyValuePair<string, string>("EIN7", SanitizedEIN.Substring(6, 1)),
				new KeyValuePair<string, string>("EIN8", SanitizedEIN.Substring(7, 1)),
				new KeyValuePair<string, string>("EIN9", SanitizedEIN.Substring(8, 1)),
				new KeyValuePair<string, string>("CompanyName_0", FormData.CompanyInfo.CompanyName),
				new KeyValuePair<string, string>("TradeName", FormData.CompanyInfo.TradeName),
				new KeyValuePair<string, string>("Address1", FormData.CompanyInfo.CompanyAddress),
				new KeyValuePair<string, string>("City", FormData.CompanyInfo.CompanyCity),
				new KeyValuePair<string, string>("State_1", FormData.CompanyInfo.CompanyState),
				new KeyValuePair<string, string>("Zipcode", FormData.CompanyInfo.CompanyZip),
				new KeyValuePair<string, string>("f1_100", FormData.CompanyInfo.CountryCode),
				new KeyValuePair<string, string>("f1_101", FormData.CompanyInfo.ForeignState),
				new KeyValuePair<string, string>("f1_102", FormData.CompanyInfo.ForeignPostal),
				new KeyValuePair<string, string>("Qtr1", FormData.Data941.FilingQuarter == 1 ? "1" : " 0"),
				new KeyValuePair<string, string>("Qtr2", FormData.Data941.FilingQuarter == 2 ? "1" : " 0"),
				new KeyValuePair<string, string>("Qtr3", FormData.Data941.FilingQuarter == 3 ? "1" : " 0"),
				new KeyValuePair<string, string>("Qtr4", FormData.Data941.FilingQuarter == 4 ? "1" : " 0"),
				new KeyValuePair<string, string>("CompanyName_1", FormData.CompanyInfo.CompanyName),
			};
		}

		/// <summary>
		/// The employee count uses default ToString formatting, while money uses "F2": two decimals
		/// and no group separators in the current culture, so 1234.5 becomes "1234.50".
		/// </summary>
		protected IEnumerable<KeyValuePair<string, string>> GetLines1To4()
		{
			return new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("Box1", FormData.Data941.Total941Employees.ToString()),
				new KeyValuePair<string, string>("Box2", FormData.Data941.Total941Wages.ToString("F2")),
				new KeyValuePair<string, string>("Box3", FormData.Data941.Total941IncomeTaxWithheld.ToString("F2")),
				new KeyValuePair<string, string>("NoWages", FormData.Data941.NotSubjectToIndicator ? "1" : "0")
			};
		}

		protected IEnumerable<KeyValuePair<string, string>> GetLine5a()
		{
			return new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("Box5a1",
					FormData.Data941.TaxableSocialSecurityWages.ToString("F2")),
				new KeyValuePair<string, string>("Box5a2", Calculator.TaxOnSocialSecurityWages.ToString("F2")),
			};
		}

		/// <summary>
		/// ResearchCredits is written as entered. Form941Calculator subtracts the same value to
		/// produce the total mapped in GetLine12And13.
		/// </summary>
		protected IEnumerable<KeyValuePair<string, string>> GetLines5bTo11()
		{
			return new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("Box5b1",
					FormData.Data941.TaxableSocialSecurityTips.ToString("F2")),
				new KeyValuePair<string, string>("Box5b2", Calculator.TaxOnSocialSecurityTips.ToString("F2")),
				new KeyValuePair<string, string>("Box5c1", FormData.Data941.TaxableMedicareWagesTips.ToString("F2")),
				new KeyValuePair<string, string>("Box5c2", Calculator.TaxOnMedicareWagesTips.ToString("F2")),
				new KeyValuePair<string, string>("Line5D1_2013",
					FormData.Data941.AdditionalTaxableMedicareWagesTips.ToString("F2")),
				new KeyValuePair<string, string>("Line5D2_2013",
					Calculator.TaxOnAdditionalMedicareWagesTips.ToString("F2")),
				new KeyValuePair<string, string>("Line5E_2013",
					Calculator.TotalTaxOnSocialSecurityAndMedicare.ToString("F2")),
				new KeyValuePair<string, string>("Line5F_2013", FormData.Data941.TaxDueOnUnreportedTips.ToString("F2")),
				new KeyValuePair<string, string>("Line6_2013", Calculator.TotalTaxesBeforeAdjustments.ToString("F2")),
				new KeyValuePair<string, string>("Box7", FormData.Data941.FractionOfCentsAdjustment.ToString("F2")),
				new KeyValuePair<string, string>("Box8", FormData.Data941.SickPayAdjustment.ToString("F2")),
				new KeyValuePair<string, string>("Box9", FormData.Data941.OtherAdjustment.ToString("F2")),
				new KeyValuePair<string, string>("Box10", Calculator.TotalTaxesAfterAdjustments.ToString("F2")),
				new KeyValuePair<string, string>("ResearchCredits", FormData.Data941.ResearchCredits.ToString("F2")),
			};
		}

		protected IEnumerable<KeyValuePair<string, string>> GetLine12And13()
		{
			return new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("TotalTaxesAfterResearchCredits",
					Calculator.TotalTaxesAfterAdjustmentsAndNonrefundableCredits.ToString("F2")),
				new KeyValuePair<string, string>("Total941Deposites", FormData.Data941.Total941Deposits.ToString("F2")),
			};
		}

		/// <summary>
		/// With Form941Calculator, at most one of balance due and overpayment is nonzero. The
		/// apply-to-next and refund boxes are copied from their flags, independent of those
		/// amounts.
		/// </summary>
		protected IEnumerable<KeyValuePair<string, string>> GetLine1415AndOverpaymentIndicator()
		{
			return new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("BalanceDue", Calculator.BalanceDue_2017AndForward.ToString("F2")),
				new KeyValuePair<string, string>("OverPayment", Calculator.Overpayment_2017AndForward.ToString("F2")),
				new KeyValuePair<string, string>("ApplyToNext", FormData.Data941.ApplyToNextIndicator ? "1" : "0"),
				new KeyValuePair<string, string>("SendRefund", FormData.Data941.RefundIndicator ? "1" : "0"),
			};
		}

		/// <summary>
		/// The quarter total is summed here from the three monthly entries, so 100 + 200 + 300
		/// gives "600.00". These keys have no hyphen, so they do not collide with Schedule B's
		/// daily keys such as "LiabilityMonth1-1" when both groups are added.
		/// </summary>
		protected IEnumerable<KeyValuePair<string, string>> GetMonthlyScheduleDepositorInfo()
		{
			var liabilityQuarter = FormData.Data941.FirstMonthLiability +
			                       FormData.Data941.SecondMonthLiability +
			                       FormData.Data941.ThirdMonthLiability;
			return new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("LiabilityMonth1", FormData.Data941.FirstMonthLiability.ToString("F2")),
				new KeyValuePair<string, string>("LiabilityMonth2", FormData.Data941.SecondMonthLiability.ToString("F2")),
				new KeyValuePair<string, string>("LiabilityMonth3", FormData.Data941.ThirdMonthLiability.ToString("F2")),
				new KeyValuePair<string, string>("LiabilityQuarter", liabilityQuarter.ToString("F2")),
			};
		}

		/// <summary>
		/// Marks the designee Yes box and copies the designee name and phone as given, without
		/// replacing nulls.
		/// </summary>
		protected IEnumerable<KeyValuePair<string, string>> GetPart4Yes()
		{
			var fieldMapping = new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("P4Yes", "1"),
				new KeyValuePair<string, string>("ContactName_0", FormData.CompanyInfo.ThirdPartyDesigneeName),
				new KeyValuePair<string, string>("ContactPhone_0", FormData.CompanyInfo.ThirdPartyDesigneePhone)
			};
			// Writes one PIN field per character, at most five. A null PIN counts as empty and
			// adds none, "4821" fills PIN1 to PIN4, and characters past the fifth are dropped.
			var pin = FormData.CompanyInfo.ThirdPartyDesigneePin ?? "";
			for (int i = 0; i < pin.Length && i < 5; i++)
			{
				fieldMapping.Add(new KeyValuePair<string, string>("PIN" + (i + 1).ToString(), pin[i].ToString()));
			}
			return fieldMapping;
		}

		/// <summary>
		/// Returned as a single pair rather than a sequence, so callers add it with Add instead of
		/// AddRange.
		/// </summary>
		protected KeyValuePair<string, string> GetPart4No()
		{
			return new KeyValuePair<string, string>("P4No", "1");
		}

		/// <summary>
		/// Null contact strings become empty strings, so the name, title, phone and signature
		/// fields are always present.
		/// </summary>
		protected IEnumerable<KeyValuePair<string, string>> GetPart5()
		{
			var fieldMapping = new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("ContactName_1", FormData.CompanyInfo.ContactName ?? ""),
				new KeyValuePair<string, string>("ContactTitle", FormData.CompanyInfo.ContactTitle ?? ""),
				new KeyValuePair<string, string>("ContactPhone_1", FormData.CompanyInfo.ContactPhone ?? ""),
				new KeyValuePair<string, string>("Signature", FormData.Data941.ContactSignature ?? "")
			};
			// ContactDate is nullable and a lifted comparison with null is false, so Date is added
			// only for a value later than DateTime.MinValue. It is formatted with the current
			// culture's short date pattern.
			if (FormData.Data941.ContactDate > DateTime.MinValue)
				fieldMapping.Add(new KeyValuePair<string, string>("Date",
					FormData.Data941.ContactDate?.ToShortDateString()));
			return fieldMapping;
		}

		/// <summary>
		/// Repeats the header's per-digit EIN, name and quarter fields under suffixed names for the
		/// Schedule B page. FilingYear's string form needs at least four characters for the four
		/// year-digit fields; 2020 yields "2", "0", "2", "0".
		/// </summary>
		protected IEnumerable<KeyValuePair<string, string>> GetScheduleB()
		{
			var fieldMapping = new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("EIN1_1", SanitizedEIN.Substring(0, 1)),
				new KeyValuePair<string, string>("EIN2_1", SanitizedEIN.Substring(1, 1)),
				new KeyValuePair<string, string>("EIN3_1", SanitizedEIN.Substring(2, 1)),
				new KeyValuePair<string, string>("EIN4_1", SanitizedEIN.Substring(3, 1)),
				new KeyValuePair<string, string>("EIN5_1", SanitizedEIN.Substring(4, 1)),
				new KeyValuePair<string, string>("EIN6_1", SanitizedEIN.Substring(5, 1)),
				new KeyValuePair<string, string>("EIN7_1", SanitizedEIN.Substring(6, 1)),
				new KeyValuePair<string, string>("EIN8_1", SanitizedEIN.Substring(7, 1)),
				new KeyValuePair<string, string>("EIN9_1", SanitizedEIN.Substring(8, 1)),
				new KeyValuePair<string, string>("CompanyName_2", FormData.CompanyInfo.CompanyName),
				new KeyValuePair<string, string>("ReportingYear_1",
					FormData.Data941.FilingYear.ToString().Substring(0, 1)),
				new KeyValuePair<string, string>("ReportingYear_2",
					FormData.Data941.FilingYear.ToString().Substring(1, 1)),
				new KeyValuePair<string, string>("ReportingYear_3",
					FormData.Data941.FilingYear.ToString().Substring(2, 1)),
				new KeyValuePair<string, string>("ReportingYear_4",
					FormData.Data941.FilingYear.ToString().Substring(3, 1)),
				new KeyValuePair<string, string>("Qtr1_1", FormData.Data941.FilingQuarter == 1 ? "1" : " 0"),
				new KeyValuePair<string, string>("Qtr2_1", FormData.Data941.FilingQuarter == 2 ? "1" : " 0"),
				new KeyValuePair<string, string>("Qtr3_1", FormData.Data941.FilingQuarter == 3 ? "1" : " 0"),
				new KeyValuePair<string, string>("Qtr4_1", FormData.Data941.FilingQuarter == 4 ? "1" : " 0"),
			};

			var monthPrefix1 = "LiabilityMonth1-";
			var monthPrefix2 = "LiabilityMonth2-";
			var monthPrefix3 = "LiabilityMonth3-";

			var monthTotal1 = 0m;
			var monthTotal2 = 0m;
			var monthTotal3 = 0m;
			// Reads Day1Amount through Day31Amount by reflection from each monthly object. A
			// missing property makes GetProperty return null and the call throw, and the unboxing
			// cast requires a decimal property. All 31 days are written for every month, giving 93
			// daily fields.
			for (var i = 1; i <= 31; i++)
			{
				var amount1 =
					(decimal)typeof(ScheduleBMonthlyAmounts).GetProperty(string.Format("Day{0}Amount", i))
						.GetValue(FormData.DataScheduleB.Month1);
				var amount2 =
					(decimal)typeof(ScheduleBMonthlyAmounts).GetProperty(string.Format("Day{0}Amount", i))
						.GetValue(FormData.DataScheduleB.Month2);
				var amount3 =
					(decimal)typeof(ScheduleBMonthlyAmounts).GetProperty(string.Format("Day{0}Amount", i))
						.GetValue(FormData.DataScheduleB.Month3);
				fieldMapping.Add(new KeyValuePair<string, string>(monthPrefix1 + i.ToString(), amount1.ToString("F2")));
				fieldMapping.Add(new KeyValuePair<string, string>(monthPrefix2 + i.ToString(), amount2.ToString("F2")));
				fieldMapping.Add(new KeyValuePair<string, string>(monthPrefix3 + i.ToString(), amount3.ToString("F2")));
				monthTotal1 += amount1;
				monthTotal2 += amount2;
				monthTotal3 += amount3;
			}

			// Month totals are summed from the daily amounts, not taken from the monthly liability
			// entries used by GetMonthlyScheduleDepositorInfo; daily amounts 500 and 250 give
			// "750.00".
			fieldMapping.Add(new KeyValuePair<string, string>("TotalLiabilityMonth1", monthTotal1.ToString("F2")));
			fieldMapping.Add(new KeyValuePair<string, string>("TotalLiabilityMonth2", monthTotal2.ToString("F2")));
			fieldMapping.Add(new KeyValuePair<string, string>("TotalLiabilityMonth3", monthTotal3.ToString("F2")));

			var quarterTotal = monthTotal1 + monthTotal2 + monthTotal3;
			fieldMapping.Add(
				new KeyValuePair<string, string>("TotalLiabilityQuarter", quarterTotal.ToString("F2")));

			return fieldMapping;
		}
	}

	/// <inheritdoc cref="Form941FieldMapperBase" />
	/// <summary>
	/// Use this class to map FormData to an IEnumerable of KeyValuePair for Form941 for Tax Year 2011 and later
	/// </summary>
	public class Form941Twenty19FieldMapper : Form941FieldMapperBase
	{
		/// <summary>
		/// Assigns the base Calculator that the inherited section methods need, using
		/// Form941Calculator's net-tax, balance and overpayment rules.
		/// </summary>
		public Form941Twenty19FieldMapper(Form941Collection formData) : base(formData)
		{
			Calculator = new Form941Calculator(formData);
		}

		/// <summary>
		/// Builds the pairs in form order into one Dictionary. The direct Add calls throw
		/// ArgumentException on a key already present, so a new field name must not repeat one
		/// produced by an earlier section.
		/// </summary>
		public Dictionary<string, string> GetFieldMapping()
		{
			var fieldMapping = new Dictionary<string, string>();

			// Header
			fieldMapping.AddRange(GetHeaderMapping());

			// Lines 1 - 4
			fieldMapping.AddRange(GetLines1To4());

			// Line 5a - 5f
			fieldMapping.AddRange(GetLine5a());
			fieldMapping.AddRange(GetLines5bTo11());

			// Line 12 and 13
			fieldMapping.AddRange(GetLine12And13());

			// Balance Due
			fieldMapping.AddRange(GetLine1415AndOverpaymentIndicator());

			// Line 16: Only before 2012 - deprecated
			if (FormData.Data941.FilingYear <= 2011)
			{
				// The state boxes are written only for filing years up to 2011 and only when the
				// code is exactly two characters. A null code counts as empty and is skipped, and
				// "TX" gives "T" and "X".
				if ((FormData.Data941.DepositStateCode ?? "").Length == 2)
				{
					fieldMapping.Add("State_2_1", FormData.Data941.DepositStateCode.Substring(0, 1));
					fieldMapping.Add("State_2_2", FormData.Data941.DepositStateCode.Substring(1, 1));
				}
			}

			// Line 17
			fieldMapping.Add("Box17-1",
				FormData.Data941.MinimusExceptionIndicator ? "1" : "0");
			fieldMapping.Add("Box17-2",
				FormData.Data941.MonthlyDepositorIndicator ? "1" : "0");
			fieldMapping.Add("Box17-3",
				FormData.Data941.SemiweeklyDepositorIndicator ? "1" : "0");

			// The depositor boxes are independent flags. The monthly group depends only on the
			// monthly flag and Schedule B only on the semiweekly flag, so both are added when both
			// flags are true, and neither is added when neither flag is set.
			if (FormData.Data941.MonthlyDepositorIndicator)
			{
				fieldMapping.AddRange(GetMonthlyScheduleDepositorInfo());
			}

			// Line 18
			fieldMapping.Add("Box18", FormData.Data941.Final941ReturnIndicator ? "1" : "0");
			// The final-wages date needs the final-return flag and a non-null value after
			// DateTime.MinValue. It is written to two fields with the same short date text.
			if (FormData.Data941.Final941ReturnIndicator)
			{
				if (FormData.Data941.FinalWagesPaidDate > DateTime.MinValue)
				{
					fieldMapping.Add("FinalDate", FormData.Data941.FinalWagesPaidDate?.ToShortDateString());
					fieldMapping.Add("LastCheckDate", FormData.Data941.FinalWagesPaidDate?.ToShortDateString());
				}
			}

			// Line 19
			fieldMapping.Add("Box19", FormData.Data941.SeasonalEmployerIndicator ? "1" : "0");

			// Third Party Designee
			if (FormData.CompanyInfo.ThirdPartyDesigneeIndicator)
			{
				// Exactly one of the Part 4 Yes or No boxes is produced, chosen by the designee
				// indicator.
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
