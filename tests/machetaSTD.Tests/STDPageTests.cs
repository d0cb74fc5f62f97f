/*
 * Tests for the STD page. They add rows to the STD grid, choose the energy and BKL options, save,
 * and check the file name and its lines. They also check that bad or empty cells are flagged
 * without writing a file, and that a row's commodity sets its delivery zone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace machetaSTD.Tests
{
    public class STDPageTests
    {
        private static Dictionary<string, object> randValid(string contractId)
        {
            // The row leaves energyCommodityType and deliveryPointOrZone unset. The new-row
            // defaults fill them, which is why EL and the EL zone appear in the expected line.
            return new Dictionary<string, object>
            {
                { "idOfMarketParticipant", "A12345678.RO" },
                { "reportingEntityId", "B0000117H.RO" },
                { "idOfOtherMarketParticipant", "C12345678.RO" },
                { "contractId", contractId },
                { "contractName", "Contract " + contractId },
                { "contractType", "FW" },
                { "settlementMethodType", "P" },
                { "organisedMarketPlaceIdentifier", "10X1001A1001A450" },
                { "transactionTimestamp", new DateTime(2024, 1, 15) },
                { "uniqueTransactionIdentifier", "UTI " + contractId },
                { "linkedOrderIdentifier", "ORD-1 / ORD-2" },
                { "price", "250.5" },
                { "priceCurrency", "RON" },
                { "quantityTypeValue", "10" },
                { "quantityTypeUnit", "MW" },
                { "deliveryStartDate", new DateTime(2024, 2, 1) },
                { "deliveryEndDate", new DateTime(2024, 2, 29) },
                { "contractLoadType", "BL" },
                { "daysOfTheWeekType", "MOtoFR" },
                { "loadDeliveryStartTime", "00:00" },
                { "loadDeliveryEndTime", "24:00" },
                { "actionType", "N" }
            };
        }

        [Fact]
        public void ValidRowsAreSavedUnderTheNameOfTheEnergyAndBKLChosen()
        {
            using (Fereastra fereastra = new Fereastra())
            {
                fereastra.randNou("dataGridViewSTD", randValid("CTR-1"));
                // The second row is switched to NG, and its delivery zone follows that change.
                fereastra.randNou("dataGridViewSTD", randValid("CTR-2")).Cells["energyCommodityType"].Value = "NG";
                // The name prefix comes from these two controls: energy EG plus STD plus BKL gives
                // EGSTDBKL.
                fereastra.control<ComboBox>("comboBoxEnergie").SelectedItem = saveToCSV.tipenergie.EG;
                fereastra.control<CheckBox>("checkBoxBKL").Checked = true;

                Assert.Equal(new[] { "Success" }, fereastra.apasa("buttonSalvare"));
                string nume = "EGSTDBKL_A12345678.RO_" + DateTime.Now.ToString("yyyyMMdd") + "_";
                string[] linii = File.ReadAllLines(Path.Combine(fereastra.folderCSV, nume + "1.csv"));
                // One header line plus one line for each of the two rows.
                Assert.Equal(3, linii.Length);
                Assert.StartsWith("idOfMarketParticipant,reportingEntityId,", linii[0]);
                Assert.EndsWith(",loadDeliveryStartTime,loadDeliveryEndTime,actionType", linii[0]);
                Assert.Equal("A12345678.RO,B0000117H.RO,C12345678.RO,CTR-1,Contract CTR-1,FW,EL,P,10X1001A1001A450,2024-01-15,UTI CTR-1,ORD-1 / ORD-2,250.5,RON,10,MW,10YRO-TEL------P,2024-02-01,2024-02-29,BL,MOtoFR,00:00,24:00,N", linii[1]);
                Assert.Contains(",NG,P,", linii[2]);
                // This is the NG row's zone, which differs from the EL zone in the first line.
                Assert.Contains(",60Y000000000001I,", linii[2]);

                // A second save on the same day writes sequence number 2 and does not overwrite
                // file 1.
                Assert.Equal(new[] { "Success" }, fereastra.apasa("buttonSalvare"));
                Assert.True(File.Exists(Path.Combine(fereastra.folderCSV, nume + "2.csv")));
            }
        }

        [Fact]
        public void WrongOrEmptyFieldAndEndBeforeStartAreFlaggedAndNothingIsWritten()
        {
            using (Fereastra fereastra = new Fereastra())
            {
                // Saving an empty grid is also an error.
                Assert.Equal(new[] { "ERROR" }, fereastra.apasa("buttonSalvare"));

                DataGridViewRow rand = fereastra.randNou("dataGridViewSTD", randValid("CTR-1"));
                // An unknown currency and an empty actionType are both flagged, while the valid
                // price beside them is not.
                rand.Cells["priceCurrency"].Value = "EUR";
                rand.Cells["actionType"].Value = null;
                Assert.Equal(new[] { "ERROR" }, fereastra.apasa("buttonSalvare"));
                Assert.NotEqual("", rand.Cells["priceCurrency"].ErrorText);
                Assert.NotEqual("", rand.Cells["actionType"].ErrorText);
                Assert.Equal("", rand.Cells["price"].ErrorText);

                rand.Cells["priceCurrency"].Value = "RON";
                rand.Cells["actionType"].Value = "N";
                // Errors are fixed except one: the end date, 2024-01-31, is before the start date,
                // 2024-02-01.
                rand.Cells["deliveryEndDate"].Value = new DateTime(2024, 1, 31);
                Assert.Equal(new[] { "ERROR" }, fereastra.apasa("buttonSalvare"));
                Assert.Equal("", rand.Cells["priceCurrency"].ErrorText);
                Assert.NotEqual("", rand.Cells["deliveryEndDate"].ErrorText);

                // None of the three failed saves created the dated folder.
                Assert.False(Directory.Exists(fereastra.folderCSV));
            }
        }

        [Fact]
        public void SettingTheCommoditySetsTheDeliveryZone()
        {
            using (Fereastra fereastra = new Fereastra())
            {
                // An empty dictionary sets no cells, so every value checked here comes from the
                // grid's own defaults for a new row.
                DataGridViewRow rand = fereastra.randNou("dataGridViewSTD", new Dictionary<string, object>());
                Assert.Equal("EL", rand.Cells["energyCommodityType"].Value);
                Assert.Equal(globalVar.elDeliveryZone, rand.Cells["deliveryPointOrZone"].Value);

                // Changing the commodity cell replaces the zone cell with the zone for that
                // commodity.
                rand.Cells["energyCommodityType"].Value = "NG";
                Assert.Equal(globalVar.ngDeliveryZone, rand.Cells["deliveryPointOrZone"].Value);
            }
        }
    }
}
