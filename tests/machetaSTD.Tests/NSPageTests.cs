/*
 * Tests for the NS page. They fill one row of the NS grid, save it, and then read the CSV file
 * that was written or check the cell error texts. Both tests start from the same valid row and
 * change single cells to show which values the save rejects. A failed save must write no file, so
 * the dated CSV folder must not exist afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace machetaSTD.Tests
{
    public class NSPageTests
    {
        private static DataGridViewRow randValid(Fereastra fereastra)
        {
            // The NS grid is on the second tab, so that tab is selected before the row is added.
            fereastra.control<TabControl>("tabControl1").SelectedIndex = 1;
            // Every value here passes the checks in the first test, so each later change to a cell
            // is the only reason a save fails.
            return fereastra.randNou("dataGridViewNS", new Dictionary<string, object>
            {
                { "idOfMarketParticipant", "A12345678.RO" },
                { "idOfMarketParticipant_CodeType", "ACE" },
                { "idOfOtherMarketParticipant", "C12345678.RO" },
                { "idOfOtherMarketParticipant_CodeType", "ACE" },
                { "reportingEntityId", "B0000117H.RO" },
                { "reportingEntityId_CodeType", "ACE" },
                { "beneficiaryIds", "A12345678.RO / D12345678.RO" },
                { "beneficiaryId_CodeType", "ACE" },
                { "tradingCapacity", "P" },
                { "buySellIndicator", "B" },
                { "contractId", "NS-1" },
                { "contractDate", new DateTime(2024, 1, 10) },
                { "contractType", "FW" },
                { "energyCommodity", "EL" },
                { "priceFormula", "ROPEX + 5" },
                { "estimatedNotionalAmountValue", "1000" },
                { "estimatedNotionalAmountCurrency", "RON" },
                { "totalNotionalContractQuantity", "100" },
                { "volumeOptionalityCapacity", "10 - 20" },
                { "NotionalQuantityUnit", "MWh-MW" },
                { "volumeOptionalityType", "V" },
                { "volumeOptionalityFrequency", "D" },
                { "volumeOptionalityIntervals", "2024-02-01/2024-02-15/2024-02-16/2024-02-29" },
                { "typeOfIndexPrice", "F" },
                { "fixingIndex", "ROPEX" },
                { "fixingIndexType", "SP" },
                { "fixingIndexSource", "OPCOM" },
                { "firstFixingDate", "2024-02-01" },
                { "lastFixingDate", "2024-02-29" },
                { "fixingFrequency", "D" },
                { "settlementMethod", "P" },
                { "optionStyle", "E" },
                { "optionType", "C" },
                { "OptionFirstExerciseDate", new DateTime(2024, 1, 20) },
                { "OptionLastExerciseDate", new DateTime(2024, 1, 25) },
                { "optionExerciseFrequency", "D" },
                { "optionStrikeIndex", "ROPEX" },
                { "optionStrikeIndexType", "SP" },
                { "optionStrikeIndexSource", "OPCOM" },
                { "optionStrikePrice", "100" },
                { "deliveryPointOrZone", "10YRO-TEL------P" },
                { "deliveryStartDate", new DateTime(2024, 2, 1) },
                { "deliveryEndDate", new DateTime(2024, 2, 29) },
                { "loadType", "BL" },
                { "actionType", "N" }
            });
        }

        [Fact]
        public void ValidRowIsSavedUnderTheNSTDName()
        {
            using (Fereastra fereastra = new Fereastra())
            {
                randValid(fereastra);

                // A good save opens exactly one window, titled "Success".
                Assert.Equal(new[] { "Success" }, fereastra.apasa("buttonSalvare"));
                // The name is ENSTD, then the participant code, today's date as yyyyMMdd and the
                // sequence number 1 for the first file of the day.
                string[] linii = File.ReadAllLines(Path.Combine(fereastra.folderCSV, "ENSTD_A12345678.RO_" + DateTime.Now.ToString("yyyyMMdd") + "_1.csv"));
                // The file holds one header line and one data line per row.
                Assert.Equal(2, linii.Length);
                Assert.StartsWith("idOfMarketParticipant,idOfMarketParticipant_CodeType,", linii[0]);
                // DateTime cells are written as yyyy-MM-dd, so 2024-01-10 appears instead of a
                // culture-formatted date.
                Assert.StartsWith("A12345678.RO,ACE,C12345678.RO,ACE,B0000117H.RO,ACE,A12345678.RO / D12345678.RO,ACE,P,B,NS-1,2024-01-10,FW,EL,", linii[1]);
                Assert.EndsWith(",2024-01-20,2024-01-25,D,ROPEX,SP,OPCOM,100,10YRO-TEL------P,2024-02-01,2024-02-29,BL,N", linii[1]);
            }
        }

        [Fact]
        public void WrongFieldUnitOfNoOptionAndEndBeforeStartAreFlaggedAndNothingIsWritten()
        {
            using (Fereastra fereastra = new Fereastra())
            {
                DataGridViewRow rand = randValid(fereastra);
                // Four bad values in one save: a trading capacity outside the accepted codes, a
                // unit pair in reversed order, three interval dates where the valid row has four
                // (start/end pairs), and a capacity range with three parts instead of two.
                rand.Cells["tradingCapacity"].Value = "X";
                rand.Cells["NotionalQuantityUnit"].Value = "MW-MWh";
                rand.Cells["volumeOptionalityIntervals"].Value = "2024-02-01/2024-02-15/2024-02-16";
                rand.Cells["volumeOptionalityCapacity"].Value = "10 - 20 - 30";
                // A single "ERROR" window is shown for the whole save, yet every bad cell gets its
                // own error text.
                Assert.Equal(new[] { "ERROR" }, fereastra.apasa("buttonSalvare"));
                Assert.NotEqual("", rand.Cells["tradingCapacity"].ErrorText);
                Assert.NotEqual("", rand.Cells["volumeOptionalityCapacity"].ErrorText);
                Assert.NotEqual("", rand.Cells["NotionalQuantityUnit"].ErrorText);
                Assert.NotEqual("", rand.Cells["volumeOptionalityIntervals"].ErrorText);

                // The four earlier faults are fixed, and the delivery end (2024-01-31) now falls
                // before the start (2024-02-01).
                rand.Cells["tradingCapacity"].Value = "A";
                rand.Cells["NotionalQuantityUnit"].Value = "MWh/h";
                rand.Cells["volumeOptionalityIntervals"].Value = "2024-02-01/2024-02-29";
                rand.Cells["volumeOptionalityCapacity"].Value = "10 - 20";
                rand.Cells["deliveryEndDate"].Value = new DateTime(2024, 1, 31);
                Assert.Equal(new[] { "ERROR" }, fereastra.apasa("buttonSalvare"));
                // The error texts left by the earlier save are cleared, so each save checks the
                // cells again from scratch.
                Assert.Equal("", rand.Cells["NotionalQuantityUnit"].ErrorText);
                Assert.Equal("", rand.Cells["volumeOptionalityIntervals"].ErrorText);
                Assert.Equal("", rand.Cells["volumeOptionalityCapacity"].ErrorText);
                Assert.NotEqual("", rand.Cells["deliveryEndDate"].ErrorText);

                // Neither failed save created the dated folder, so nothing was written.
                Assert.False(Directory.Exists(fereastra.folderCSV));
            }
        }
    }
}
