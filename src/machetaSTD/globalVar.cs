/*
 * Holds application-wide settings as static fields that the instance constructor fills in. They
 * stay null or false until the first globalVar is created, and every later construction sets them
 * again.
 */
using System;
using System.Configuration;
using System.Globalization;

namespace machetaSTD
{
    class globalVar
    {
        public static string versNumber;
        public static string copyrightText;
        public static string belnezoACERCode;
        public static string elDeliveryZone;
        public static string ngDeliveryZone;
        public static string csvFilesPath;
        public static string httpsServerAddress;
        public static bool bFlRomLang;

        public globalVar()
        {
            versNumber = "2.3.0";
            DateTime dtN = DateTime.Now;
            // The end year comes from the local clock when the object is constructed.
            copyrightText = "(c) BELNEZO SA, 2016 - " + dtN.Year.ToString();
            belnezoACERCode = "B0000117H.RO";
            elDeliveryZone = "10YRO-TEL------P";
            ngDeliveryZone = "60Y000000000001I";
            csvFilesPath = "csvFiles";
            // The HTTPS server is set in machetaSTD.exe.config (App.config).
            httpsServerAddress = ConfigurationManager.AppSettings["httpsServerAddress"];
            // True only when the user interface culture's two-letter language code is "ro".
            bFlRomLang = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ro";
        }
    }
}
