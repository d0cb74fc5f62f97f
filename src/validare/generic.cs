/*
 * Shared validators for identifier codes, dates, times, numbers and report file names, used by the
 * STD field checks. They take tipMacheta where the STD and NSTD layouts differ. separatori picks
 * the character between year, month and day, and selectieSeparator turns it into text spliced into
 * the yyyy?MM?dd format passed to DateTime.TryParseExact with the invariant culture. The methods
 * keep no state, and list-valued fields are split on '/' so that every piece must pass the
 * single-value check.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Globalization;

namespace validare
{
    class generic
    {
        /// <summary>
        /// Minus yields yyyy-MM-dd, Punct yields yyyy.MM.dd and Niciunul yields yyyyMMdd.
        /// </summary>
        public enum separatori {Minus, Punct, Niciunul };
        /// <summary>
        /// Selects the rule where the two file layouts differ, namely the file-name prefix and the
        /// contract id length cap.
        /// </summary>
        public enum tipMacheta { STD, NSTD};

        static string selectieSeparator(separatori tip)
        {
            switch (tip)
            {
                case separatori.Minus:
                    return "-";
                case separatori.Punct:
                    return ".";
                case separatori.Niciunul:
                    return "";
                default:
                    return "";
            }
        }

        public static Boolean codLEI(string codLEI)
        {
            // Exactly 20 characters, each a letter, digit or underscore.
            if (codLEI.Length == 20)
            {
                Regex reg = new Regex(@"^([A-Za-z0-9_]+)$");
                if (reg.IsMatch(codLEI))
                {
                    return true;
                }
            }
            return false;
        }
        public static Boolean codEIC(string codEIC)
        {
            // Exactly 16 characters: two digits, then one of X, Y, Z, T, W or V, then 13 letters,
            // digits or hyphens.
            if (codEIC.Length == 16)
            {
                Regex reg = new Regex(@"^([0-9]{2}[XYZTWV][A-Za-z0-9\-]{13})$");
                if (reg.IsMatch(codEIC))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// A value of exactly 16 characters is checked as one EIC code. A longer value containing
        /// '/' is split, and each piece, trimmed of spaces, is checked by a recursive call; pieces
        /// contain no '/', so the recursion goes only one level deep. Any piece that is not a valid
        /// 16-character code fails the whole value, and that includes an empty piece from "A//B" or
        /// from a trailing slash. Values under 16 characters, or longer ones with no slash, return
        /// false.
        /// </summary>
        public static Boolean coduriEIC(string cod)
        {
            if (cod.Length == 16)
            {
                Regex reg = new Regex(@"^([0-9]{2}[XYZTWV][A-Za-z0-9\-]{13})$");
                if (reg.IsMatch(cod))
                {
                    return true;
                }
            }
            else
            {
                if (cod.Length > 16 && cod.Contains("/"))
                {
                    bool eroareCoduri = false;
                    List<string> coduri = new List<string>(cod.Split('/'));
                    for (int i = 0; i < coduri.Count; i++)
                    {
                        string child = coduri[i].TrimStart(' ').TrimEnd(' ');
                        if (!coduriEIC(child))
                        {
                            eroareCoduri = true;
                            break;
                        }
                    }
                    if (!eroareCoduri)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Like STD.esteOra but with seconds, as HH:mm:ss. A start hour may be "0", "00", one digit
        /// or 00 to 23. An end hour must be two digits from 00 to 23, or 24 only as "24:00:00", so
        /// "9:15:00" is a valid start but not a valid end.
        /// </summary>
        public static Boolean intervalOrar(string interval, Boolean oraInceput)
        {
            if (oraInceput)
            {
                if (Regex.IsMatch(interval, @"^([0]{1,2}|((\d){1}|([01])[0-9]|2[0-3])):[0-5][0-9]:[0-5][0-9]$"))
                {
                    return true;
                }
            }
            else
            {
                if (Regex.IsMatch(interval, @"^(((0[0-9])|(1[0-9])|(2[0-3])|24(?=:00:00)):[0-5][0-9]:[0-5][0-9])$"))
                {
                    return true;
                }
            }
            return false;
        }
        public static Boolean zileSaptamana(string zile)
        {
            // disabled in xsd
            return false;
        }
        public static Boolean codACER(string codACER)
        {
            // Nine letters, digits or underscores, then a dot and two upper-case letters, which
            // fixes the total at 12 characters, the same value the length check requires.
            Regex reg = new Regex(@"^([A-Za-z0-9_]{9}\.[A-Z]{2})$");
            if (reg.IsMatch(codACER) && codACER.Length == 12)
            {
                return true;
            }
            return false;
        }
        public static Boolean codMIC(string codMIC)
        {
            // Four letters, digits or underscores.
            Regex reg = new Regex(@"^([A-Za-z0-9_]+)$");
            if (reg.IsMatch(codMIC) && codMIC.Length == 4)
            {
                return true;
            }
            return false;
        }
        public static Boolean codAcerBelnezo(string codACER)
        {
            // The pattern text is read from machetaSTD.globalVar.belnezoACERCode and compiled on
            // each call, so the anchors and options in that value decide what matches.
            Regex reg = new Regex(machetaSTD.globalVar.belnezoACERCode);
            if (reg.IsMatch(codACER))
            {
                return true;
            }
            return false;
        }
        public static Boolean dataCalendar(string data, separatori caracterSeparator)
        {
            string separator = selectieSeparator(caracterSeparator);
            DateTime outputDate;
            // An empty string is rejected first. Otherwise the date must match the format exactly,
            // and impossible days such as day 31 in a 30-day month also fail.
            if (data != "" && DateTime.TryParseExact(data, "yyyy" + separator + "MM" + separator + "dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out outputDate))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Splits on '/' and checks each piece with dataCalendar. The loop does not stop early, but
        /// any failing piece makes the result false. A value with no slash is a single piece, and
        /// an empty piece from "//" fails.
        /// </summary>
        public static Boolean dateCalendar(string data, separatori tipSeparator)
        {
            bool eroareData = false;
            string[] dateArray = data.Split('/');
            for (int i = 0; i < dateArray.Length; i++)
            {
                if (!dataCalendar(dateArray[i], tipSeparator))
                {
                    eroareData = true;
                }
            }

            if (!eroareData)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Both dates must be non-empty and parse in the chosen format, and the start must not be
        /// after the end. Equal dates return true, and a start one day after the end returns false.
        /// Both tipMacheta values return true once the order holds.
        /// </summary>
        public static Boolean dataInterval(string inceput, string sfarsit, separatori caracterSeparator, tipMacheta tip)
        {
            string separator = selectieSeparator(caracterSeparator);
            DateTime valutaInceput;
            DateTime valutaSfarsit;
            if ((inceput != "" && sfarsit != "") && DateTime.TryParseExact(inceput, "yyyy" + separator + "MM" + separator + "dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out valutaInceput) &&
                DateTime.TryParseExact(sfarsit, "yyyy" + separator + "MM" + separator + "dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out valutaSfarsit))
            {

                if (DateTime.Compare(valutaInceput, valutaSfarsit) <= 0)
                {
                    switch (tip)
                    {
                        case tipMacheta.STD:
                            return true;
                        case tipMacheta.NSTD:
                            return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        public static Boolean dataIntervalFara20151007(string inceput, string sfarsit, separatori caracterSeparator, tipMacheta tip)
        {
            return false;
        }
        /// <summary>
        /// Each case matches only the file-name part of the path against its layout's pattern,
        /// prefixed STD_ or NS_. Group 0 is the whole matched name, and group 4 holds the eight
        /// date digits.
        /// </summary>
        public static Boolean numeFisier(string uriFisier, tipMacheta fisier)
        {
            switch (fisier)
            {
                case tipMacheta.STD:
                    {
                        // File name pattern: STD_, a nine-character code with a two-letter suffix,
                        // an eight-digit date, then digits and ".csv".
                        Regex reg = new Regex(@"^((STD_)([A-Za-z0-9_]{9}\.[A-Z]{2})_(\d\d\d\d\d\d\d\d)_(\d*)\.csv)$");
                        Match match = reg.Match(new System.IO.FileInfo(uriFisier).Name);
                        if (match.Success)
                        {
                            string numeFisier = match.Groups[0].ToString();
                            string numeDirector = new System.IO.DirectoryInfo(new System.IO.DirectoryInfo(uriFisier).Name).Name;
                            // comparare identitate nume fisier & director
                            if (numeFisier == (numeDirector))
                            {
                                // extragere valoare data inceput luna curenta
                                string dataFisier = match.Groups[4].ToString();
                                if (dataFisier != "")
                                {
                                    DateTime outputDate;
                                    // The eight digits must form a real calendar day in yyyyMMdd
                                    // form, so a month of 13 fails even though the regex matched.
                                    if (DateTime.TryParseExact(dataFisier, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out outputDate))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                        break;
                    }
                // Same checks as the STD case, except that the name must start with NS_.
                case tipMacheta.NSTD:
                    {
                        Regex reg = new Regex(@"^((NS_)([A-Za-z0-9_]{9}\.[A-Z]{2})_(\d\d\d\d\d\d\d\d)_(\d*)\.csv)$");
                        Match match = reg.Match(new System.IO.FileInfo(uriFisier).Name);
                        if (match.Success)
                        {
                            string numeFisier = match.Groups[0].ToString();
                            string numeDirector = new System.IO.DirectoryInfo(new System.IO.DirectoryInfo(uriFisier).Name).Name;
                            // comparare identitate nume fisier & director
                            if (numeFisier == (numeDirector))
                            {
                                // extragere valoare data inceput luna curenta
                                string dataFisier = match.Groups[4].ToString();
                                if (dataFisier != "")
                                {
                                    DateTime outputDate;
                                    if (DateTime.TryParseExact(dataFisier, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out outputDate))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                        break;
                    }
            }
            return false;
        }
        /// <summary>
        /// Both layouts allow letters, digits, underscore and hyphen, and an empty id fails both.
        /// STD caps the id at 50 characters and NSTD at 100, so a 70-character id passes only as
        /// NSTD.
        /// </summary>
        public static Boolean contractId(string id, tipMacheta fisier)
        {
            switch (fisier)
            {
                case tipMacheta.STD:
                    {
                        Regex reg = new Regex(@"^([A-Za-z0-9_-]+)$");
                        if (reg.IsMatch(id) && id.Length <= 50)
                        {
                            return true;
                        }
                        break;
                    }
                case tipMacheta.NSTD:
                    {
                        Regex reg = new Regex(@"^([A-Za-z0-9_-]+)$");
                        if (reg.IsMatch(id) && id.Length <= 100)
                        {
                            return true;
                        }
                        break;
                    }
            }
            return false;
        }
        public static Boolean cantitate(string cantitate)
        {
            // An optional leading minus, then either 1 to 20 digits, or 1 to 15 digits, a dot and
            // 1 to 5 decimals. "-12.5" and "100" pass, while "1.", ".5", "1,5" and "+3" fail.
            Regex reg = new Regex(@"^(-?(([\d]{1,15}\.[\d]{1,5})|([\d]{1,20})))$");
            if (reg.IsMatch(cantitate))
            {
                return true;
            }
            return false;
        }
        public static Boolean actionType(string tipActiune)
        {
            // Spaces are trimmed and case is ignored before matching one of four single-letter
            // codes, so " n " counts as "N".
            tipActiune = tipActiune.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tipActiune)
            {
                case "N":
                    return true;
                case "M":
                    return true;
                case "E":
                    return true;
                case "C":
                    return true;
                default:
                    return false;
            }
        }
        public static Boolean pret(string RON)
        {
            // Same number shape as cantitate, with the minus sign allowed.
            Regex reg = new Regex(@"^(-?(([\d]{1,15}\.[\d]{1,5})|([\d]{1,20})))$");
            if (reg.IsMatch(RON))
            {
                return true;
            }
            return false;
        }
        public static Boolean valoare(string RON)
        {
            // Same shape as pret but with no sign, so "-1" fails.
            Regex reg = new Regex(@"^(([\d]{1,15}\.[\d]{1,5})|([\d]{1,20}))$");
            if (reg.IsMatch(RON))
            {
                return true;
            }
            return false;
        }
        public static Boolean codeType(string tip)
        {
            // Trimmed and upper-cased before matching one of five three-letter code types.
            tip = tip.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tip)
            {
                case "ACE":
                    return true;
                case "LEI":
                    return true;
                case "BIC":
                    return true;
                case "EIC":
                    return true;
                case "GLN":
                    return true;
                default:
                    return false;
            }
        }
        public static Boolean LEI_ACE_MIC(string cod)
        {
            // True if any of the three formats matches. They require 12, 20 and 4 characters, so a
            // value can satisfy at most one of them.
            return codACER(cod) || codLEI(cod) || codMIC(cod);
        }
    }
}
