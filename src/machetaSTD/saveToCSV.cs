/*
 * Writes a list of text lines as a CSV file in a per-day folder under the working directory, then
 * reports success or failure in a dialog. The constructor does all the work: three enums choose a
 * name prefix, nameCSV picks the first free numbered file name, and createCSV creates the file and
 * appends each line to it. Messages are in Romanian or English depending on globalVar.bFlRomLang.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace machetaSTD
{
    class saveToCSV
    {

        public enum tipMacheta
        {
            STD,
            NSTD,
            SPAR
        }

        public enum tipRaportare
        {
            BKL,
            NORMAL
        }

        public enum tipenergie
        {
            E,
            G,
            EG,
            NICIUNUL
        }

        public saveToCSV(String codParticipant, List<String> continut, tipMacheta tipNume, tipRaportare tipulRaportarii, tipenergie energie)
        {
            String numeMacheta = "";

            // The prefix is built as the energy letters, then the form kind, then the report kind:
            // EG, STD and BKL give "EGSTDBKL_", while NICIUNUL, NSTD and NORMAL give "NSTD_".
            switch (energie)
            {
                case tipenergie.E:
                    numeMacheta = "E";
                    break;
                case tipenergie.G:
                    numeMacheta = "G";
                    break;
                case tipenergie.EG:
                    numeMacheta = "EG";
                    break;
                case tipenergie.NICIUNUL:
                    numeMacheta = "";
                    break;
            }

            switch (tipNume)
            {
                case tipMacheta.STD:
                    numeMacheta = numeMacheta + "STD";
                    break;
                case tipMacheta.NSTD:
                    numeMacheta = numeMacheta + "NSTD";
                    break;
                case tipMacheta.SPAR:
                    numeMacheta = numeMacheta + "SPAR";
                    break;
            }

            switch (tipulRaportarii)
            {
                case tipRaportare.BKL:
                    numeMacheta = numeMacheta + "BKL_";
                    break;
                case tipRaportare.NORMAL:
                    numeMacheta = numeMacheta + "_";
                    break;
            }

            // The path is relative to the current working directory, not the executable's folder,
            // and gets one subfolder per calendar day; CreateDirectory also creates any missing
            // parent folders.
            String csvPath = Directory.GetCurrentDirectory() + "\\" + globalVar.csvFilesPath + "\\" + DateTime.Now.Date.ToString("yyyy-MM-dd");
            
            if (!Directory.Exists(csvPath)) {
                  Directory.CreateDirectory(csvPath);
            }

            // The full stem is the folder, the prefix, the participant code, today's date and an
            // underscore; nameCSV then appends a sequence number and the extension.
            numeMacheta = csvPath + "\\" + numeMacheta + codParticipant + "_" + DateTime.Now.ToString("yyyyMMdd") + "_";
            String numeFisier = nameCSV(numeMacheta);

            if (!String.IsNullOrEmpty(numeFisier))
            {
                String mesajSucces = globalVar.bFlRomLang
                                     ? "Fisier CSV \"" + numeFisier + "\" creat cu succes.\n"
                                     : "CSV file \"" + numeFisier + "\" successfully created.\n";

                if (createCSV(numeFisier, continut))
                {
                    MessageBox.Show(mesajSucces,
                        globalVar.bFlRomLang ? "Succes" : "Success",
                        MessageBoxButtons.OK);
                }
                else
                {
                    mesajSucces = globalVar.bFlRomLang
                                     ? "Eroare creare fisier CSV \"" + numeFisier + "\".\n"
                                     : "Failed to create CSV file \"" + numeFisier + "\".\n";
                    MessageBox.Show(mesajSucces,
                        globalVar.bFlRomLang ? "Eroare" : "Error",
                        MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Counts up from 1 until no file with that number exists: if stem1.csv and stem2.csv are
        /// present it returns stem3.csv, so an earlier export is not overwritten.
        /// </summary>
        private String nameCSV(String numePartial)
        {
            int indexFisier = 1;

            while (File.Exists(numePartial + indexFisier + ".csv"))
            {
                indexFisier++;
            }
            return numePartial + indexFisier + ".csv";
        }

        private bool createCSV(String numeFisier, List<String> continutCSV)
        {
            try
            {
                // File.CreateText creates or truncates the file, which is closed at once; doing
                // this inside the try lets a path or permission failure show its own dialog and
                // return false before any content is written.
                using (StreamWriter sw = File.CreateText(numeFisier))
                {
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(globalVar.bFlRomLang
                                ? "Eroare creare fisier\nCod eroare: " + ex.ToString() + "\nProgram terminat"
                                : "Failed to create CSV file\nError code: " + ex.ToString() + "\n",
                                globalVar.bFlRomLang ? "EROARE" : "ERROR",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                return (false);
            }

            // Lines are written in list order, each followed by a line terminator, so an empty
            // list leaves an empty file.
            using (StreamWriter sw = File.AppendText(numeFisier))
            {
                foreach (String linie in continutCSV)
                {
                    sw.WriteLine(linie);
                }
            }

            if (File.Exists(numeFisier))
            {
                return (true);
            }

            return (false);

        }
    }
}
