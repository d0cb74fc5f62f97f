/*
 * Validates the individual fields of a report record: each static method takes the raw text of one
 * field and returns true only when it is acceptable. Most checks are of three kinds: a fixed code
 * list matched after upper-casing and trimming spaces, a regular expression with a length limit,
 * or a call into the generic helpers with NSTD as the record type. Several fields hold multiple
 * values joined by '/' or '-'; these are split, trimmed and checked one by one. Two methods check
 * start and end dates in pairs. The class keeps no state, so its methods can be called in any
 * order.
 */
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace validare
{
    class NS
    {
        /// <summary>
        /// The identifier and code-type checks delegate unchanged to generic; only
        /// reportingEntityId uses codAcerBelnezo in place of codACER.
        /// </summary>
        public static bool idOfMarketParticipant(string codAcer)
        {
            return generic.codACER(codAcer);
        }

        public static bool idOfMarketParticipant_CodeType(string tip)
        {
            return generic.codeType(tip);
        }

        public static bool idOfOtherMarketParticipant(string codAcer)
        {
            return generic.codACER(codAcer);
        }

        public static bool idOfOtherMarketParticipant_CodeType(string tip)
        {
            return generic.codeType(tip);
        }

        public static bool reportingEntityId(string codAcer)
        {
            return generic.codAcerBelnezo(codAcer);
        }

        public static bool reportingEntityId_CodeType(string tip)
        {
            return generic.codeType(tip);
        }

        public static bool beneficiaryId(string codAcer)
        {
            return generic.codACER(codAcer);
        }
        /// <summary>
        /// Accepts one or more codes separated by '/', trimming spaces from each, and every code
        /// must pass beneficiaryId. For example, "A / B" is checked as "A" and "B", and one bad
        /// code rejects the whole field. Null or empty input returns false.
        /// </summary>
        public static bool beneficiaryIds(string codAcer)
        {
            if (!string.IsNullOrEmpty(codAcer))
            {
                bool eroare = false;
                List<string> codACERList = new List<string>(codAcer.Split('/'));
                if (codACERList.Count >= 1)
                {
                    // The loop does not stop at the first failure; eroare stays true once it is
                    // set.
                    for (int i = 0; i<codACERList.Count; i++)
                    {
                        codACERList[i] = codACERList[i].TrimStart(' ').TrimEnd(' ');
                        if (!beneficiaryId(codACERList[i]) ) eroare = true;
                    }
                }
                else
                {
                    codAcer = codAcer.TrimStart(' ').TrimEnd(' ');
                    if (!beneficiaryId(codAcer)) eroare = true;
                }

                if (!eroare) return true;
            }
            return false;
        }
        public static bool beneficiaryId_CodeType(string tip)
        {
            return generic.codeType(tip);
        }
        /// <summary>
        /// Code-list checks like this one upper-case the value and strip spaces at both ends before
        /// matching, so " p " is accepted as "P". Other whitespace, such as tabs, is not stripped,
        /// and a null argument throws NullReferenceException from ToUpper.
        /// </summary>
        public static bool tradingCapacity(string tip)
        {
            tip = tip.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tip)
            {
                case "P": return true;
                case "A": return true;
                default: return false;
            }
        }

        public static bool buySellIndicator(string tip)
        {
            tip = tip.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tip)
            {
                case "B": return true;
                case "S": return true;
                case "C": return true;
                default: return false;
            }
        }

        /// <summary>
        /// The contract identifier is checked through generic with the NSTD record type.
        /// </summary>
        public static bool contractId(string id)
        {
            return generic.contractId(id, generic.tipMacheta.NSTD);
        }
        public static bool contractDate(string dataContract)
        {
            return generic.dataCalendar(dataContract, generic.separatori.Minus);
        }
        /// <summary>
        /// Uses the same ten codes as fixingIndexType and optionStrikeIndexType; keep the three
        /// lists in step when one changes.
        /// </summary>
        public static bool contractType(string tip)
        {
            tip = tip.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tip)
            {
                case "SO": return true;
                case "FW": return true;
                case "FU": return true;
                case "OP": return true;
                case "OP_FW": return true;
                case "OP_FU": return true;
                case "OP_SW": return true;
                case "SP": return true;
                case "SW": return true;
                case "OT": return true;
                default: return false;
            }
        }

        /// <summary>
        /// Unlike the code-list methods, the value is neither trimmed nor upper-cased, so only
        /// exactly EL, NG or EL-NG match; "el" or " EL" fail.
        /// </summary>
        public static bool energyCommodity(string tipEnergie)
        {
            Regex tip = new Regex(@"^((EL)|(NG)|(EL-NG))$");
            if (tip.IsMatch(tipEnergie)) return true;
            return false;
        }

        /// <summary>
        /// Accepts any non-empty text of up to 1000 characters that contains no comma.
        /// </summary>
        public static bool priceFormula(string formula)
        {
                Regex tip = new Regex(@"^[^,]+$", RegexOptions.CultureInvariant);
                    if (tip.IsMatch(formula) && formula.Length <= 1000) return true;
            return false;
        }

        /// <summary>
        /// Delegates to the same generic.pret check that optionStrikePrice applies to each of its
        /// parts.
        /// </summary>
        public static bool estimatedNotionalAmountValue(string valoare)
        {
            return generic.pret(valoare);
        }

        public static bool estimatedNotionalAmountCurrency(string moneda)
        {
            moneda = moneda.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (moneda)
            {
                case "BGN": return true;
                case "CHF": return true;
                case "CZK": return true;
                case "DKK": return true;
                case "EUR": return true;
                case "EUX": return true;
                case "GBX": return true;
                case "GBP": return true;
                case "HRK": return true;
                case "HUF": return true;
                case "ISK": return true;
                case "NOK": return true;
                case "PCT": return true;
                case "PLN": return true;
                case "RON": return true;
                case "SEK": return true;
                case "USD": return true;
                case "OTH": return true;
                default: return false;
            }
        }
        public static bool totalNotionalContractQuantity(string cantitate)
        {
            return generic.cantitate(cantitate);
        }

        /// <summary>
        /// Takes one value, or a range of two values joined by '-', and checks each trimmed part
        /// with generic.cantitate. For example, "100 - 200" gives "100" and "200", while "1-2-3"
        /// splits into three parts and is rejected. Because '-' is the separator, a value that
        /// contains a minus sign is itself split apart.
        /// </summary>
        public static bool volumeOptionalityCapacity(string capacitate)
        {
            bool eroare = false;
            List<string> capacitateList = new List<string>(capacitate.Split('-'));
            if (capacitateList.Count <= 2)
            {
                foreach (string val in capacitateList)
                {
                    if (!generic.cantitate(val.TrimStart(' ').TrimEnd(' ')))
                    {
                        eroare = true;
                        break;
                    }
                }
            }
            if (!eroare && capacitateList.Count <= 2) return true;
            return false;
        }
        /// <summary>
        /// Selects which unit list NotionalQuantityUnit applies: doar17 uses the first regex only,
        /// doar18 the second only, and ambele17si18 both, in that order.
        /// </summary>
        public enum optiuniNotionalQuantityUnit { doar17, doar18, ambele17si18 }

        /// <summary>
        /// Splits the field on '-' and requires a part count that fits the option: exactly one part
        /// for doar17 or doar18, exactly two for ambele17si18, otherwise false. With ambele17si18,
        /// "MWh-MW" passes because MWh is in the first list and MW in the second, while "MW-MWh"
        /// fails. Parts are not trimmed and matching is case-sensitive, so "MWh - MW" and "mwh"
        /// fail.
        /// </summary>
        public static bool NotionalQuantityUnit(string tipCantitate, optiuniNotionalQuantityUnit optiune)
        {
            List<string> notionalQuantityUnitList = new List<string>(tipCantitate.Split('-'));
            Regex mvNotionalQuantityUnit = new Regex($"^((KWh)|(MWh)|(GWh)|(Therm)|(KTherm)|(MTherm)|(cm)|(mcm)|(Btu)|(MMBtu)|(MJ)|(100MJ)|(MMJ)|(GJ))$");
            Regex mkNotionalQuantityUnit = new Regex($"^((KW)|(KWh\\/h)|(KWh\\/d)|(MW)|(MWh\\/h)|(MWh\\/d)|(GW)|(GWh\\/h)|(GWh\\/d)|(Therm\\/d)|(KTherm\\/d)|(MTherm\\/d)|(cm\\/d)|(mcm\\/d)|(Btu\\/d)|(MMBtu\\/d)|(MJ\\/d)|(100MJ\\/d)|(MMJ\\/d)|(GJ\\/d))$");
            if ((notionalQuantityUnitList.Count==1 && (optiune==optiuniNotionalQuantityUnit.doar17 || optiune==optiuniNotionalQuantityUnit.doar18)) ||
                (notionalQuantityUnitList.Count==2 && optiune==optiuniNotionalQuantityUnit.ambele17si18))
            {
                switch (optiune)
                {
                    case optiuniNotionalQuantityUnit.doar17:
                        if (mvNotionalQuantityUnit.IsMatch(notionalQuantityUnitList[0])) return true;
                        break;
                    case optiuniNotionalQuantityUnit.doar18:
                        if (mkNotionalQuantityUnit.IsMatch(notionalQuantityUnitList[0])) return true;
                        break;
                    case optiuniNotionalQuantityUnit.ambele17si18:
                        if (mvNotionalQuantityUnit.IsMatch(notionalQuantityUnitList[0]) && mkNotionalQuantityUnit.IsMatch(notionalQuantityUnitList[1])) return true;
                        break;
                }
            }
            return false;
        }

        public static bool volumeOptionalityType(string tip)
        {
            tip = tip.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tip)
            {
                case "V": return true;
                case "F": return true;
                case "M": return true;
                case "C": return true;
                case "O": return true;
                default: return false;
            }
        }

        /// <summary>
        /// Accepts the same nine codes as fixingFrequency.
        /// </summary>
        public static bool volumeOptionalityFrequency(string tip)
        {
            tip = tip.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tip)
            {
                case "X": return true;
                case "H": return true;
                case "D": return true;
                case "W": return true;
                case "M": return true;
                case "Q": return true;
                case "S": return true;
                case "A": return true;
                case "O": return true;
                default: return false;
            }
        }

        /// <summary>
        /// data holds start and end dates joined by '/', and numarPerechi gives the number of
        /// start/end pairs expected, so the part count must be exactly twice that. For example,
        /// "a/b/c/d" with numarPerechi 2 is checked as the intervals (a,b) and (c,d). Since Split
        /// always yields at least one part, numarPerechi 0 always gives false.
        /// </summary>
        public static bool volumeOptionalityIntervals(string data, int numarPerechi)
        {
            bool eroare = false;
            List<string> dataList = new List<string>(data.Split('/'));
            if (dataList.Count % 2 == 0 && dataList.Count == numarPerechi * 2)
            {
                for (int i = 0; i < dataList.Count - 1; i += 2)
                {
                    if (!generic.dataInterval(dataList[i], dataList[i + 1], generic.separatori.Minus, generic.tipMacheta.NSTD)) eroare = true;
                }

                if (!eroare) return true;
            }
            return false;
        }

        public static bool typeOfIndexPrice(string tip)
        {
            tip = tip.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tip)
            {
                case "F": return true;
                case "I": return true;
                case "C": return true;
                case "O": return true;
                default: return false;
            }
        }

        /// <summary>
        /// Accepts 1 to 150 characters made of ASCII letters, digits, underscore, space and hyphen;
        /// the hyphen at the end of the class is literal. fixingIndexSource, optionStrikeIndex and
        /// optionStrikeIndexSource apply the same pattern and limit.
        /// </summary>
        public static bool fixingIndex(string index)
        {
            Regex tip = new Regex(@"^([A-Za-z0-9_ -]+)$", RegexOptions.CultureInvariant);
            if (tip.IsMatch(index) && index.Length <= 150) return true;
            return false;
        }

        public static bool fixingIndexType(string tip)
        {
            tip = tip.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tip)
            {
                case "SO": return true;
                case "FW": return true;
                case "FU": return true;
                case "OP": return true;
                case "OP_FW": return true;
                case "OP_FU": return true;
                case "OP_SW": return true;
                case "SP": return true;
                case "SW": return true;
                case "OT": return true;
                default: return false;
            }
        }

        public static bool fixingIndexSource(string sursa)
        {
            Regex tip = new Regex(@"^([A-Za-z0-9_ -]+)$");
            if (tip.IsMatch(sursa) && sursa.Length <= 150) return true;
            return false;
        }

        /// <summary>
        /// Uses generic.dateCalendar, as lastFixingDate does, while the other date fields use
        /// generic.dataCalendar.
        /// </summary>
        public static bool firstFixingDate(string data)
        {
            return generic.dateCalendar(data, generic.separatori.Minus);
        }

        public static bool lastFixingDate(string data)
        {
            return generic.dateCalendar(data, generic.separatori.Minus);
        }

        public static bool fixingFrequency(string tip)
        {
            tip = tip.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tip)
            {
                case "X": return true;
                case "H": return true;
                case "D": return true;
                case "W": return true;
                case "M": return true;
                case "Q": return true;
                case "S": return true;
                case "A": return true;
                case "O": return true;
                default: return false;
            }
        }

        public static bool settlementMethod(string metoda)
        {
            metoda = metoda.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (metoda)
            {
                case "P": return true;
                case "C": return true;
                case "O": return true;
                default: return false;
            }
        }

        public static bool optionStyle(string tip)
        {
            tip = tip.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tip)
            {
                case "A": return true;
                case "B": return true;
                case "E": return true;
                case "S": return true;
                case "O": return true;
                default: return false;
            }
        }

        public static bool optionType(string tip)
        {
            tip = tip.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tip)
            {
                case "P": return true;
                case "C": return true;
                case "O": return true;
                default: return false;
            }
        }

        public static bool OptionFirstExerciseDate(string data)
        {
            return generic.dataCalendar(data, generic.separatori.Minus);
        }

        public static bool OptionLastExerciseDate(string data)
        {
            return generic.dataCalendar(data, generic.separatori.Minus);
        }

        /// <summary>
        /// Accepts fewer codes than fixingFrequency: X, H and Q are not valid here.
        /// </summary>
        public static bool optionExerciseFrequency(string frecventa)
        {
            frecventa = frecventa.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (frecventa)
            {
                case "D": return true;
                case "W": return true;
                case "M": return true;
                case "S": return true;
                case "A": return true;
                case "O": return true;
                default: return false;
            }
        }

        public static bool optionStrikeIndex(string option)
        {
            Regex tip = new Regex(@"^([A-Za-z0-9_ -]+)$");
            if (tip.IsMatch(option) && option.Length <= 150) return true;
            return false;
        }

        public static bool optionStrikeIndexType(string tip)
        {
            tip = tip.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tip)
            {
                case "SO": return true;
                case "FW": return true;
                case "FU": return true;
                case "OP": return true;
                case "OP_FW": return true;
                case "OP_FU": return true;
                case "OP_SW": return true;
                case "SP": return true;
                case "SW": return true;
                case "OT": return true;
                default: return false;
            }
        }

        public static bool optionStrikeIndexSource(string option)
        {
            Regex tip = new Regex(@"^([A-Za-z0-9_ -]+)$");
            if (tip.IsMatch(option) && option.Length <= 150) return true;
            return false;
        }

        /// <summary>
        /// Accepts one or more prices separated by '/', each trimmed and checked with generic.pret.
        /// Every part is checked even after one fails, and the result is true only if all parts
        /// pass. Empty input still yields one empty part, so the result then depends on
        /// generic.pret.
        /// </summary>
        public static bool optionStrikePrice(string pret)
        {
            List<string> pretList = new List<string>(pret.Split('/'));
            bool preturiValide = true;
            foreach (string val in pretList)
            {
                if (!generic.pret(val.TrimStart(' ').TrimEnd(' '))) preturiValide = false;
            }
            if (preturiValide) return true;
            return false;
        }

        public static bool deliveryPointOrZone(string coduri)
        {
            return generic.coduriEIC(coduri);
        }

        /// <summary>
        /// The start and end delivery dates are checked one at a time here; startTOend_date checks
        /// them as a pair.
        /// </summary>
        public static bool deliveryStartDate(string data)
        {
            return generic.dataCalendar(data, generic.separatori.Minus);
        }

        public static bool deliveryEndDate(string data)
        {
            return generic.dataCalendar(data, generic.separatori.Minus);
        }

        public static bool loadType(string tip)
        {
            tip = tip.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tip)
            {
                case "BL": return true;
                case "PL": return true;
                case "OP": return true;
                case "BH": return true;
                case "SH": return true;
                case "GD": return true;
                case "OT": return true;
                default: return false;
            }
        }

        public static bool actionType(string tip)
        {
            tip = tip.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tip)
            {
                case "N": return true;
                case "M": return true;
                case "E": return true;
                case "C": return true;
                default: return false;
            }
        }

        /// <summary>
        /// Pairs the i-th '/'-separated first date with the i-th last date and checks each pair
        /// with generic.dataInterval. The two lists must have the same length, so "a/b" against "c"
        /// is rejected without any date being checked.
        /// </summary>
        public static bool OptionFirstExerciseDate_OptionLastExerciseDate(string firstDate, string lastDate)
        {
            bool eroare = false;
            List<string> firstDateList = new List<string>(firstDate.Split('/'));
            List<string> lastDateList = new List<string>(lastDate.Split('/'));
            if (firstDateList.Count == lastDateList.Count)
            {
                for (int i = 0; i < firstDateList.Count; i++)
                {
                    if (!generic.dataInterval(firstDateList[i], lastDateList[i], generic.separatori.Minus, generic.tipMacheta.NSTD)) eroare = true;
                }

                if (!eroare) return true;
            }
            return false;
        }

        public static bool startTOend_date(string startDate, string endDate)
        {
            return generic.dataInterval(startDate, endDate, generic.separatori.Minus, generic.tipMacheta.NSTD);
        }

        /// <summary>
        /// The whole file name check lives in generic.numeFisier, called with the NSTD record type.
        /// </summary>
        public static bool numeFisier(string uriFisier)
        {
            return generic.numeFisier(uriFisier, generic.tipMacheta.NSTD);
        }
    }
}
