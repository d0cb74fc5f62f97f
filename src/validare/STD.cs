/*
 * Field validators for STD report rows: each public static method takes one field's text and
 * returns true only when it has the expected shape. The identifier, price, quantity, date and
 * file-name checks delegate to generic, passing tipMacheta.STD or the minus separator so that
 * dates are read as yyyy-MM-dd. The remaining checks use a local regex, a length cap or a fixed
 * list of codes. The methods share no state and can be called in any order, but arguments must be
 * non-null because most of them read Length or call string methods.
 */
using System.Globalization;
using System.Linq;
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Windows.Forms;

namespace validare
{
    class STD
    {
        public static bool idOfMarketParticipant(string codAcer)
        {
            return generic.codACER(codAcer);
        }
        public static bool reportingEntityId(string codAcer)
        {
            return generic.codAcerBelnezo(codAcer);
        }
        /// <summary>
        /// Accepts either a 12-character ACER-format code or exactly one 16-character EIC code;
        /// codEIC is used rather than coduriEIC, so a slash-separated list of EIC codes is rejected
        /// here.
        /// </summary>
        public static bool idOfOtherMarketParticipant(string cod)
        {
            if (generic.codACER(cod) || generic.codEIC(cod))
            {
                return true;
            }
            return false;
        }
        public static bool contractId(string ID)
        {
            return generic.contractId(ID, generic.tipMacheta.STD);
        }
        public static bool contractName(string nume)
        {
            // The pattern needs at least one character and allows no comma anywhere, so an empty
            // name fails; the 200-character cap is checked separately.
            Regex reg = new Regex(@"^[^,]+$", RegexOptions.CultureInvariant);
            if (reg.IsMatch(nume) && nume.Length <= 200)
            {
                return true;
            }
            return false;
        }
        public static bool organisedMarketPlaceIdentifier(string organisedMarketPlace)
        {
            return generic.coduriEIC(organisedMarketPlace);
        }
        public static bool uniqueTransactionIdentifier(string uniqueTransactionId)
        {
            // Allowed characters are letters, digits, underscore, space and hyphen, from 1 to 100
            // of them, so a dot or a slash rejects the value.
            Regex reg = new Regex(@"^([A-Za-z0-9_ -]+)$",RegexOptions.IgnoreCase);
            if (reg.IsMatch(uniqueTransactionId) && uniqueTransactionId.Length <= 100)
            {
                return true;
            }
            return false;
        }
        public static bool linkedOrderIdentifier(string ordId)
        {
            string regex = "^([A-Za-z0-9_ -]+)$";
            // A slash-separated list is checked piece by piece, and each piece is trimmed and must
            // then be 1 to 100 allowed characters. For "A1 / B2" both "A1" and "B2" pass, while
            // "A1//B2" yields an empty piece and fails. Without a slash, the whole untrimmed value
            // is checked once.
            if (ordId.Contains("/"))
            {
                bool eroareOrdId = false;
                List<string> listaOrdId = new List<string>(ordId.Split('/'));
                for (int i = 0; i < listaOrdId.Count; i++)
                {
                    string valoare = listaOrdId.ElementAt<string>(i).Trim();
                    if (valoare.Length > 100 || !Regex.IsMatch(valoare, regex))
                    {
                        eroareOrdId = true;
                        break;
                    }
                }
                return !eroareOrdId;
            }
            else
            {
                return ordId.Length <= 100 && Regex.IsMatch(ordId, regex);
            }
        }
        public static bool price(string valoareRON)
        {
            return generic.pret(valoareRON);
        }
        public static bool priceCurrency(string RON)
        {
            // The comparison is exact and case-sensitive, so "ron" or " RON" fails.
            if (RON == "RON")
            {
                return true;
            }
            return false;
        }
        public static bool quantityTypeValue(string valoareCantitate)
        {
            return generic.cantitate(valoareCantitate);
        }
        public static bool quantityTypeUnit(string tipUnitate)
        {
            // Only the listed spellings pass, and case matters: "MWh/h" passes, while "mwh/h" and
            // "MWh" fail.
            Regex reg = new Regex(@"^((KW)|(KWh\/h)|(KWh\/d)|(MW)|(MWh\/h)|(MWh\/d)|(GW)|(GWh\/h)|(GWh\/d)|(Therm\/d)|(KTherm\/d)|(MTherm\/d)|(cm\/d)|(mcm\/d)|(Btu\/d)|(MMBtu\/d)|(MJ\/d)|(100MJ\/d)|(MMJ\/d)|(GJ\/d))$");
            if (reg.IsMatch(tipUnitate))
            {
                return true;
            }
            return false;
        }
        public static bool deliveryPointOrZone(string cod)
        {
            // Values shorter than 16 characters fail before coduriEIC is reached; longer values
            // pass only as a slash-separated list of valid EIC codes.
            return cod.Length >= 16 && generic.coduriEIC(cod);
        }
        public static bool loadDeliveryStartTime(string ora)
        {
            return esteOra(ora, true);
        }
        /// <summary>
        /// oraInceput selects the start or end rule for HH:mm. A start runs from 00:00 to 23:59. An
        /// end may not have a zero hour followed by ":00", so "00:00" fails as an end but "00:30"
        /// passes. Hour 24 is allowed only as "24:00", so "24:15" fails.
        /// </summary>
        public static bool esteOra(string ora, bool oraInceput)
        {
            if (oraInceput)
            {
                if (Regex.IsMatch(ora, @"^([0]{2}|(([01])[0-9]|2[0-3])):[0-5][0-9]$"))
                {
                    return true;
                }
            }
            else
            {
                if (Regex.IsMatch(ora, @"^((00(?!:00)|0(?!:00)|0[1-9]|1[0-9]|2[0-3]|24(?=:00)):[0-5][0-9])$"))
                {
                    return true;
                }
            }
            return false;
        }
        public static bool loadDeliveryEndTime(string oraSfarsit)
        {
            return esteOra(oraSfarsit, false);
        }
        public static bool daysOfTheWeekType(string zile)
        {
            // Accepts a range of two day codes joined by "to", such as "MOtoFR", or one code from
            // the second list; matching ignores case, so "motofr" passes.
            Regex reg = new Regex(@"^((SU|MO|TU|WE|TH|FR|SA)to(SU|MO|TU|WE|TH|FR|SA))$|^(SU|MO|TU|WE|TH|FR|SA|XB|IB|WD|WN)$", RegexOptions.IgnoreCase);
            if (reg.IsMatch(zile))
            {
                return true;
            }
            return false;
        }
        public static bool buySellIndicator()
        {
            // Nu mai este folosit in std 2015-07-03
            return false;
        }
        public static bool contractType(string tip)
        {
            // The input is upper-cased but not trimmed, so "op_fw" matches and " FW" fails, unlike
            // contractLoadType.
            tip = tip.ToUpper();
            switch (tip)
            {
                case "AU":
                    return true;
                case "CO":
                    return true;
                case "FW":
                    return true;
                case "FU":
                    return true;
                case "OP":
                    return true;
                case "OP_FW":
                    return true;
                case "OP_FU":
                    return true;
                case "OP_SW":
                    return true;
                case "SP":
                    return true;
                case "SW":
                    return true;
                case "OT":
                    return true;
                default:
                    return false;
            }
        }
        public static bool energyCommodityType(string tip)
        {
            tip = tip.ToUpper();
            switch (tip)
            {
                case "EL":
                    return true;
                case "NG":
                    return true;
                default:
                    return false;
            }
        }
        public static bool settlementMethodType(string tip)
        {
            tip = tip.ToUpper();
            switch (tip)
            {
                case "P":
                    return true;
                case "C":
                    return true;
                case "O":
                    return true;
                default:
                    return false;
            }
        }
        public static bool transactionTimestamp(string data)
        {
            string separator = "-";
            DateTime outputDate;
            DateTime dataObligator = new DateTime(2015, 10, 7);
            // Despite the name, only a yyyy-MM-dd date with no time part is accepted, and it must
            // fall on or after the cutoff date built above. TryParseExact also rejects impossible
            // days such as month 13.
            if (DateTime.TryParseExact(data, "yyyy" + separator + "MM" + separator + "dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out outputDate) && DateTime.Compare(outputDate, dataObligator) >= 0)
            {
                return true;
            }
            return false;
        }
        public static bool terminationDate(string data)
        {
            // terminationDate - nu este folosit
            return false;
        }
        public static bool deliveryStartDate(string data)
        {
            return generic.dataCalendar(data, generic.separatori.Minus);
        }
        public static bool deliveryEndDate(string data)
        {
            return generic.dataCalendar(data, generic.separatori.Minus);
        }
        public static bool actionTypesType(string tipActiune)
        {
            return generic.actionType(tipActiune);
        }
        public static bool ceva()
        {
            return false;
        }
        public static bool contractLoadType(string tipIncarcare)
        {
            // Surrounding spaces are removed and case is ignored, so " bl " is accepted as "BL".
            tipIncarcare = tipIncarcare.ToUpper().TrimStart(' ').TrimEnd(' ');
            switch (tipIncarcare)
            {
                case "BL":
                    return true;
                case "PL":
                    return true;
                case "OP":
                    return true;
                case "BH":
                    return true;
                case "SH":
                    return true;
                case "GD":
                    return true;
                case "OT":
                    return true;
                default:
                    return false;
            }
        }
        public static bool dataCalendar(string data)
        {
            return generic.dataCalendar(data, generic.separatori.Minus);
        }

        public static bool dataInterval(string dataInceput, string dataSfarsit)
        {
            // Both dates use yyyy-MM-dd, and generic.dataInterval lets the start and end fall on
            // the same day.
            return generic.dataInterval(dataInceput, dataSfarsit, generic.separatori.Minus, generic.tipMacheta.STD);
        }

        public static bool numeFisier(string uriFisier)
        {
            return generic.numeFisier(uriFisier, generic.tipMacheta.STD);
        }

    }
}
