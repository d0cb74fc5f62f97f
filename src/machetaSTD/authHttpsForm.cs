/*
 * Shows a small form with a masked text box whose Submit button opens the Windows certificate
 * picker, and offers two static helpers. The first lets the user pick one certificate from a
 * store. The second sends HTTP requests and writes headers and the response body to the console.
 * The picker helper opens the store read-only, collects at most one selection and closes the store
 * before returning. The connection helper reads its first URL from globalVar.httpsServerAddress,
 * so a globalVar instance must have been constructed before it is called.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace machetaSTD
{
    public partial class authHttpsForm : Form
    {
        public authHttpsForm()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the picker on the current user's My store, with an empty message line under
            // the title.
            selectCert(StoreName.My, StoreLocation.CurrentUser, "Selectie certificat", "");
        }
        /// <summary>
        /// Returns the certificate the user picked, or null when the dialog closes with nothing
        /// selected; SingleSelection limits the returned collection to at most one item, so taking
        /// the enumerator's first element is enough.
        /// </summary>
        public static X509Certificate2 selectCert(StoreName store, StoreLocation location, string windowTitle, string windowMsg)
        {
            X509Certificate2 selCert = null;
            X509Store certStore = new X509Store(store, location);
            // ReadOnly is enough because the store is only listed, never changed.
            certStore.Open(OpenFlags.ReadOnly);

            X509Certificate2Collection selCertColl = X509Certificate2UI.SelectFromCollection(certStore.Certificates, windowTitle, windowMsg, X509SelectionFlag.SingleSelection);
            if (selCertColl.Count > 0)
            {
                X509Certificate2Enumerator selCertEnum = selCertColl.GetEnumerator();
                selCertEnum.MoveNext();
                selCert = selCertEnum.Current;
            }
            certStore.Close();
            return selCert;
        }

        /// <summary>
        /// Runs two requests in sequence inside one try block, so any exception skips the remaining
        /// steps and is reported by the first matching catch; ArgumentException and WebException
        /// are caught before the general Exception handler.
        /// </summary>
        public static void connectionInit()
        {
            // If httpsServerAddress is still null because no globalVar was constructed,
            // WebRequest.Create throws ArgumentNullException, which derives from ArgumentException
            // and lands in the first catch.
            try
            {
                // Creates an HttpWebRequest for the specified URL. 
                HttpWebRequest webRequest_1 = (HttpWebRequest)WebRequest.Create(globalVar.httpsServerAddress);

                webRequest_1.KeepAlive = false; // Do not make persistent connection
                // Sends the HttpWebRequest and waits for a response.
                HttpWebResponse webResponse_1 = (HttpWebResponse)webRequest_1.GetResponse();
                Console.WriteLine("\nThe HTTP request Headers for the first request are: \n{0}",
                    webRequest_1.Headers);
                Console.WriteLine("Press Enter Key to Continue..........");
                // Blocks until a character is available on standard input before the body is read.
                Console.Read();
                System.IO.Stream receiveStream = webResponse_1.GetResponseStream();
                // Pipes the stream to a higher level stream reader with the required encoding format.
                System.IO.StreamReader readStream = new System.IO.StreamReader(receiveStream);
                // The buffer is reused. Read returns how many characters it filled, from 1 to 256,
                // and returns 0 only at the end of the stream, which ends the loop. For example, a
                // 600-character body comes back as 256, 256, 88, then 0.
                Char[] readBuff = new Char[256];
                // Read 256 charcters at a time.
                int count = readStream.Read(readBuff, 0, 256);
                Console.WriteLine("The contents of the Html page are.......\n");
                while (count > 0)
                {
                    // Dumps the 256 characters on a string and displays the string to the console.
                    Console.Write(new String(readBuff, 0, count));
                    count = readStream.Read(readBuff, 0, 256);
                }
                Console.WriteLine();
                // Releases resources of the response and response stream.
                receiveStream.Close();
                readStream.Close();
                webResponse_1.Close();

                //Make another request to a different server
                HttpWebRequest webRequest_2 = (HttpWebRequest)WebRequest.Create("http://www.contoso.com");
                // HttpWebRequest rejects "Close" for this property with an ArgumentException, so
                // GetResponse below is not reached and control passes to the first catch.
                webRequest_2.Connection = "Close";
                HttpWebResponse webResponse_2 = (HttpWebResponse)webRequest_2.GetResponse();
                webResponse_2.Close();
                Console.WriteLine("\nThe Http RequestHeaders are \n{0}", webRequest_2.Headers);
                Console.WriteLine("\nPress 'Enter' Key to Continue.........");
                Console.Read();
            }
            // An Argument Exception will be raised as 'Connection' property is being set
            catch (ArgumentException ex)
            {
                Console.WriteLine("\nThe second HttpWebRequest object has raised an Argument Exception as 'Connection' Property is set to 'Close'");
                Console.WriteLine("\n{0}", ex.Message);

            }
            catch (WebException ex)
            {
                Console.WriteLine("WebException raised!");
                Console.WriteLine("\n{0}", ex.Message);
                // Status gives the WebExceptionStatus category, such as NameResolutionFailure or
                // ProtocolError, next to the message text.
                Console.WriteLine("\n{0}", ex.Status);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception raised!");
                Console.WriteLine("Source :{0} ", ex.Source);
                Console.WriteLine("Message :{0} ", ex.Message);
            }
        }
    }
}
