/*
 * Holds the main window, which edits transaction rows in one of two grids, STD or NS, and saves
 * the grid on the shown tab to a CSV file. Each grid's columns come from the keys of a dictionary
 * of single-field checks, and a list of two-field rules completes the checks for each page. On the
 * STD grid, each row's commodity cell is swapped for a combo, and the delivery zone follows the
 * commodity chosen. Saving reads every cell through textCelula and checks it, and hands the lines
 * to saveToCSV only if all rows pass. The login button shows authHttpsForm and then runs its
 * connection check.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using machetaSTD.elemente;
using validare;

namespace machetaSTD
{
    public partial class machetaSTD : Form
    {
        /// <summary>
        /// One column per field, named after the validare method that checks its text.
        /// </summary>
        private readonly Dictionary<string, Func<string, bool>> verificariSTD = new Dictionary<string, Func<string, bool>>
        {
            { "idOfMarketParticipant", STD.idOfMarketParticipant },
            { "reportingEntityId", STD.reportingEntityId },
            { "idOfOtherMarketParticipant", STD.idOfOtherMarketParticipant },
            { "contractId", STD.contractId },
            { "contractName", STD.contractName },
            { "contractType", STD.contractType },
            { "energyCommodityType", STD.energyCommodityType },
            { "settlementMethodType", STD.settlementMethodType },
            { "organisedMarketPlaceIdentifier", STD.organisedMarketPlaceIdentifier },
            { "transactionTimestamp", STD.transactionTimestamp },
            { "uniqueTransactionIdentifier", STD.uniqueTransactionIdentifier },
            { "linkedOrderIdentifier", STD.linkedOrderIdentifier },
            { "price", STD.price },
            { "priceCurrency", STD.priceCurrency },
            { "quantityTypeValue", STD.quantityTypeValue },
            { "quantityTypeUnit", STD.quantityTypeUnit },
            { "deliveryPointOrZone", STD.deliveryPointOrZone },
            { "deliveryStartDate", STD.deliveryStartDate },
            { "deliveryEndDate", STD.deliveryEndDate },
            { "contractLoadType", STD.contractLoadType },
            { "daysOfTheWeekType", STD.daysOfTheWeekType },
            { "loadDeliveryStartTime", STD.loadDeliveryStartTime },
            { "loadDeliveryEndTime", STD.loadDeliveryEndTime },
            { "actionType", STD.actionTypesType }
        };

        /// <summary>
        /// The NS counterpart, whose keys become the NS grid's columns; two checks are wrapped in
        /// lambdas because their NS methods take a second argument.
        /// </summary>
        private readonly Dictionary<string, Func<string, bool>> verificariNS = new Dictionary<string, Func<string, bool>>
        {
            { "idOfMarketParticipant", NS.idOfMarketParticipant },
            { "idOfMarketParticipant_CodeType", NS.idOfMarketParticipant_CodeType },
            { "idOfOtherMarketParticipant", NS.idOfOtherMarketParticipant },
            { "idOfOtherMarketParticipant_CodeType", NS.idOfOtherMarketParticipant_CodeType },
            { "reportingEntityId", NS.reportingEntityId },
            { "reportingEntityId_CodeType", NS.reportingEntityId_CodeType },
            { "beneficiaryIds", NS.beneficiaryIds },
            { "beneficiaryId_CodeType", NS.beneficiaryId_CodeType },
            { "tradingCapacity", NS.tradingCapacity },
            { "buySellIndicator", NS.buySellIndicator },
            { "contractId", NS.contractId },
            { "contractDate", NS.contractDate },
            { "contractType", NS.contractType },
            { "energyCommodity", NS.energyCommodity },
            { "priceFormula", NS.priceFormula },
            { "estimatedNotionalAmountValue", NS.estimatedNotionalAmountValue },
            { "estimatedNotionalAmountCurrency", NS.estimatedNotionalAmountCurrency },
            { "totalNotionalContractQuantity", NS.totalNotionalContractQuantity },
            { "volumeOptionalityCapacity", NS.volumeOptionalityCapacity },
            // Two units joined by '-' are a volume and a capacity unit; one unit may be either.
            { "NotionalQuantityUnit", unitate => unitate.Contains("-")
                ? NS.NotionalQuantityUnit(unitate, NS.optiuniNotionalQuantityUnit.ambele17si18)
                : NS.NotionalQuantityUnit(unitate, NS.optiuniNotionalQuantityUnit.doar17) || NS.NotionalQuantityUnit(unitate, NS.optiuniNotionalQuantityUnit.doar18) },
            { "volumeOptionalityType", NS.volumeOptionalityType },
            { "volumeOptionalityFrequency", NS.volumeOptionalityFrequency },
            // Only whole start/end pairs of dates pass.
            { "volumeOptionalityIntervals", intervale => NS.volumeOptionalityIntervals(intervale, intervale.Split('/').Length / 2) },
            { "typeOfIndexPrice", NS.typeOfIndexPrice },
            { "fixingIndex", NS.fixingIndex },
            { "fixingIndexType", NS.fixingIndexType },
            { "fixingIndexSource", NS.fixingIndexSource },
            { "firstFixingDate", NS.firstFixingDate },
            { "lastFixingDate", NS.lastFixingDate },
            { "fixingFrequency", NS.fixingFrequency },
            { "settlementMethod", NS.settlementMethod },
            { "optionStyle", NS.optionStyle },
            { "optionType", NS.optionType },
            { "OptionFirstExerciseDate", NS.OptionFirstExerciseDate },
            { "OptionLastExerciseDate", NS.OptionLastExerciseDate },
            { "optionExerciseFrequency", NS.optionExerciseFrequency },
            { "optionStrikeIndex", NS.optionStrikeIndex },
            { "optionStrikeIndexType", NS.optionStrikeIndexType },
            { "optionStrikeIndexSource", NS.optionStrikeIndexSource },
            { "optionStrikePrice", NS.optionStrikePrice },
            { "deliveryPointOrZone", NS.deliveryPointOrZone },
            { "deliveryStartDate", NS.deliveryStartDate },
            { "deliveryEndDate", NS.deliveryEndDate },
            { "loadType", NS.loadType },
            { "actionType", NS.actionType }
        };

        /// <summary>
        /// Rules that take two fields of the same row.
        /// </summary>
        private readonly List<Tuple<string, string, Func<string, string, bool>>> reguliSTD = new List<Tuple<string, string, Func<string, string, bool>>>
        {
            Tuple.Create<string, string, Func<string, string, bool>>("deliveryStartDate", "deliveryEndDate", STD.dataInterval)
        };

        /// <summary>
        /// Each tuple names two columns and the check that is given both of their texts; a failure
        /// marks both cells.
        /// </summary>
        private readonly List<Tuple<string, string, Func<string, string, bool>>> reguliNS = new List<Tuple<string, string, Func<string, string, bool>>>
        {
            Tuple.Create<string, string, Func<string, string, bool>>("deliveryStartDate", "deliveryEndDate", NS.startTOend_date),
            Tuple.Create<string, string, Func<string, string, bool>>("OptionFirstExerciseDate", "OptionLastExerciseDate", NS.OptionFirstExerciseDate_OptionLastExerciseDate)
        };

        /// <summary>
        /// The columns must exist before comboEnergie runs, because it finds the commodity cell by
        /// column name. The energy combo is filled from the enum so that its SelectedItem can be
        /// cast back when saving.
        /// </summary>
        public machetaSTD()
        {
            new globalVar();
            InitializeComponent();
            this.Text = "machetaSTD " + globalVar.versNumber;
            labelCopyright.Text = globalVar.copyrightText;

            // The names after the key list are the fields that get date pickers.
            adaugaColoane(dataGridViewSTD, verificariSTD.Keys, "transactionTimestamp", "deliveryStartDate", "deliveryEndDate");
            adaugaColoane(dataGridViewNS, verificariNS.Keys, "contractDate", "OptionFirstExerciseDate", "OptionLastExerciseDate", "deliveryStartDate", "deliveryEndDate");

            comboEnergie();
            comboBoxEnergie.DataSource = Enum.GetValues(typeof(saveToCSV.tipenergie));
        }

        /// <summary>
        /// The date fields get CalendarCell columns, the others text columns.
        /// </summary>
        private static void adaugaColoane(DataGridView grid, IEnumerable<string> campuri, params string[] campuriData)
        {
            // Columns are added in the order the keys are enumerated, and the CSV header and lines
            // are later built from this same column list.
            foreach (string camp in campuri)
            {
                // A date field gets a plain column whose cell template is a CalendarCell; a name
                // in campuriData that is not among the keys adds nothing.
                DataGridViewColumn coloana = campuriData.Contains(camp) ? new DataGridViewColumn(new CalendarCell()) : new DataGridViewTextBoxColumn();
                coloana.Name = camp;
                coloana.HeaderText = camp;
                grid.Columns.Add(coloana);
            }
        }

        /// <summary>
        /// Also raised for UserAddedRow: under Mono the grid adds its next new row without RowsAdded.
        /// </summary>
        private void dataGridViewSTD_RowsAdded(object sender, EventArgs e)
        {
            // Every row is walked on each call, but rows that already hold a combo are skipped, so
            // repeated calls convert only new ones.
            comboEnergie();
        }

        /// <summary>
        /// The commodity of each row is chosen from a combo, which cannot be a column template.
        /// </summary>
        private void comboEnergie()
        {
            // Rows includes the grid's new row, so its commodity cell is converted as well.
            foreach (DataGridViewRow rand in dataGridViewSTD.Rows)
            {
                if (!(rand.Cells["energyCommodityType"] is combo))
                {
                    int coloana = rand.Cells["energyCommodityType"].ColumnIndex;
                    // The two allowed texts are EL and NG; zonaLivrare treats anything but NG as
                    // electricity.
                    rand.Cells[coloana] = new combo(new List<String> { "EL", "NG" });
                    // Mono inserts the cell instead of replacing it; the old one is dropped.
                    if (rand.Cells.Count > dataGridViewSTD.Columns.Count)
                    {
                        // After an insert, the combo sits at coloana and the old cell at coloana +
                        // 1. Where the cell is replaced instead, the counts match and nothing is
                        // removed.
                        rand.Cells.RemoveAt(coloana + 1);
                    }
                    // The zone is set at once, so a row shows a delivery zone before any commodity
                    // is picked; with no value yet, the text is not NG and the electricity zone is
                    // used.
                    zonaLivrare(rand);
                }
            }
        }

        private void dataGridViewSTD_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for header changes. Only the commodity column moves the zone, and the
            // NS grid has no such handler.
            if (e.RowIndex >= 0 && dataGridViewSTD.Columns[e.ColumnIndex].Name == "energyCommodityType")
            {
                zonaLivrare(dataGridViewSTD.Rows[e.RowIndex]);
            }
        }

        /// <summary>
        /// The commodity is read as edited: under Mono a value chosen in the new row is committed
        /// only after CellValueChanged.
        /// </summary>
        private static void zonaLivrare(DataGridViewRow rand)
        {
            // Convert.ToString turns a null value into an empty string, so an empty or unknown
            // commodity gets elDeliveryZone; only the exact text NG selects ngDeliveryZone.
            rand.Cells["deliveryPointOrZone"].Value = Convert.ToString(rand.Cells["energyCommodityType"].EditedFormattedValue) == "NG"
                                                      ? globalVar.ngDeliveryZone
                                                      : globalVar.elDeliveryZone;
        }

        /// <summary>
        /// The text of a cell as it is checked and saved; dates as yyyy-MM-dd.
        /// </summary>
        private static string textCelula(DataGridViewCell celula)
        {
            DateTime data;
            // A value that is already a DateTime is formatted directly, with no culture parsing.
            if (celula.Value is DateTime)
            {
                return ((DateTime)celula.Value).ToString("yyyy-MM-dd");
            }
            // A new row's date is the text of CalendarCell.DefaultNewRowValue.
            if (celula is CalendarCell && DateTime.TryParseExact(Convert.ToString(celula.Value), "dd/MM/yyyy", null, DateTimeStyles.None, out data))
            {
                // With a null provider the current culture is used, and '/' in the format stands
                // for that culture's date separator, so the text must use that separator. Day,
                // month and year are then reordered to year-month-day.
                return data.ToString("yyyy-MM-dd");
            }
            // Any other value, including date text that fails to parse, is returned as it stands,
            // and null becomes an empty string.
            return Convert.ToString(celula.Value);
        }

        /// <summary>
        /// Checks every cell of the page shown and its row rules; when all pass, the header and
        /// one line a row go to saveToCSV. Otherwise the failing cells are marked and nothing is
        /// written.
        /// </summary>
        private void buttonSalvare_Click(object sender, EventArgs e)
        {
            // Only the grid on the tab shown is checked and saved; the other grid is left alone.
            bool paginaSTD = tabControl1.SelectedTab == tabPageSTD;
            DataGridView grid = paginaSTD ? dataGridViewSTD : dataGridViewNS;
            Dictionary<string, Func<string, bool>> verificari = paginaSTD ? verificariSTD : verificariNS;
            List<Tuple<string, string, Func<string, string, bool>>> reguli = paginaSTD ? reguliSTD : reguliNS;
            string textEroare = globalVar.bFlRomLang ? "Valoare invalida" : "Invalid value";

            // Commits an edit in progress, so the cell being typed in is checked with its new
            // text.
            grid.EndEdit();
            // The header is the first line, so a count of one later means there are no data rows.
            List<String> linii = new List<String> { string.Join(",", grid.Columns.Cast<DataGridViewColumn>().Select(coloana => coloana.Name)) };
            // Only the first failure, in row then column order, is reported; randEronat is 1-based
            // for the message.
            String campEronat = null;
            int randEronat = 0;
            foreach (DataGridViewRow rand in grid.Rows)
            {
                // The empty row for adding entries is never checked or saved.
                if (rand.IsNewRow)
                {
                    continue;
                }
                // Every column name has a check because the columns were built from these keys; a
                // column added any other way would throw KeyNotFoundException at the lookup below.
                Dictionary<string, string> valori = grid.Columns.Cast<DataGridViewColumn>().ToDictionary(coloana => coloana.Name, coloana => textCelula(rand.Cells[coloana.Index]));
                foreach (KeyValuePair<string, string> valoare in valori)
                {
                    bool corect = verificari[valoare.Key](valoare.Value);
                    // A passing cell's mark is cleared here, which removes marks left from an
                    // earlier save. This runs before the rules, so a rule failure set below is not
                    // wiped.
                    rand.Cells[valoare.Key].ErrorText = corect ? "" : textEroare;
                    if (!corect && campEronat == null)
                    {
                        campEronat = valoare.Key;
                        randEronat = rand.Index + 1;
                    }
                }
                foreach (Tuple<string, string, Func<string, string, bool>> regula in reguli)
                {
                    // Rules compare the texts from textCelula, so dates arrive as yyyy-MM-dd.
                    if (!regula.Item3(valori[regula.Item1], valori[regula.Item2]))
                    {
                        rand.Cells[regula.Item1].ErrorText = textEroare;
                        rand.Cells[regula.Item2].ErrorText = textEroare;
                        if (campEronat == null)
                        {
                            // Both names are reported, e.g. "deliveryStartDate - deliveryEndDate".
                            campEronat = regula.Item1 + " - " + regula.Item2;
                            randEronat = rand.Index + 1;
                        }
                    }
                }
                // A line is kept even for a failing row, but it is discarded with the rest when
                // any check fails.
                linii.Add(string.Join(",", valori.Values));
            }

            // An empty grid is told apart from an invalid one; either way, no file is written.
            if (linii.Count == 1 || campEronat != null)
            {
                MessageBox.Show(linii.Count == 1
                                ? (globalVar.bFlRomLang ? "Nu exista randuri de salvat.\n" : "There are no rows to save.\n")
                                : (globalVar.bFlRomLang
                                   ? "Camp invalid \"" + campEronat + "\" pe randul " + randEronat + ".\nFisierul CSV nu a fost creat.\n"
                                   : "Invalid field \"" + campEronat + "\" on row " + randEronat + ".\nThe CSV file was not created.\n"),
                                globalVar.bFlRomLang ? "EROARE" : "ERROR",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            // Rows[0] is a data row here, since at least one line exists beyond the header and the
            // new row comes last; its participant id is the first argument. The object is not
            // kept, so its constructor does the saving.
            new saveToCSV(textCelula(grid.Rows[0].Cells["idOfMarketParticipant"]),
                          linii,
                          paginaSTD ? saveToCSV.tipMacheta.STD : saveToCSV.tipMacheta.NSTD,
                          checkBoxBKL.Checked ? saveToCSV.tipRaportare.BKL : saveToCSV.tipRaportare.NORMAL,
                          (saveToCSV.tipenergie)comboBoxEnergie.SelectedItem);
        }

        /// <summary>
        /// The login window first; the connection check runs when it closes.
        /// </summary>
        private void buttonAutentificare_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed when it closes, before the check below runs.
            using (authHttpsForm autentificare = new authHttpsForm())
            {
                autentificare.ShowDialog(this);
            }
            // Runs after the window has closed, whichever way it was closed, since the dialog
            // result is not read.
            authHttpsForm.connectionInit();
        }
    }
}
