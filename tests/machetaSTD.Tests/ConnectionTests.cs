/*
 * Tests the login button and the connection check by pointing globalVar.httpsServerAddress at a
 * local port and capturing console output. One test serves a single page and expects it to be
 * printed, followed by an argument-exception message. The other leaves the port unused and expects
 * a WebException message.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace machetaSTD.Tests
{
    public class ConnectionTests
    {
        private static string adresaLocala()
        {
            // Port 0 lets the system choose a free port; the listener is stopped so that the port
            // is released for the test to use.
            TcpListener liber = new TcpListener(IPAddress.Loopback, 0);
            liber.Start();
            int port = ((IPEndPoint)liber.LocalEndpoint).Port;
            liber.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        private static string consola(Action actiune)
        {
            TextWriter iesire = Console.Out;
            TextReader intrare = Console.In;
            StringWriter text = new StringWriter();
            Console.SetOut(text);
            // Two empty lines are queued so that any console reads in the code under test return
            // without waiting.
            Console.SetIn(new StringReader("\n\n"));
            try
            {
                actiune();
            }
            finally
            {
                // Restored in finally, so a failing assertion does not leave the console
                // redirected for other tests.
                Console.SetOut(iesire);
                Console.SetIn(intrare);
            }
            return text.ToString();
        }

        [Fact]
        public void LoginButtonOpensTheLoginWindowThenPrintsTheConfiguredServersPage()
        {
            using (Fereastra fereastra = new Fereastra())
            using (HttpListener server = new HttpListener())
            {
                globalVar.httpsServerAddress = adresaLocala();
                server.Prefixes.Add(globalVar.httpsServerAddress);
                server.Start();
                // Answers only the first request.
                Task raspuns = server.GetContextAsync().ContinueWith(cerere =>
                {
                    byte[] continut = Encoding.UTF8.GetBytes("<html>pagina serverului</html>");
                    cerere.Result.Response.OutputStream.Write(continut, 0, continut.Length);
                    cerere.Result.Response.Close();
                });

                string iesire = consola(() => Assert.Equal(new[] { "authHttpsForm" }, fereastra.apasa("buttonAutentificare")));

                // The reply is already written when the click returns, so the request was made
                // during the click.
                Assert.True(raspuns.IsCompleted);
                int pagina = iesire.IndexOf("<html>pagina serverului</html>");
                Assert.True(pagina >= 0, iesire);
                // The argument-exception message must come after the page text.
                Assert.True(iesire.IndexOf("raised an Argument Exception") > pagina, iesire);
            }
        }

        [Fact]
        public void NothingListeningIsReportedAsWebException()
        {
            new globalVar();
            globalVar.httpsServerAddress = adresaLocala();

            // Nothing listens on the freed port, so the request fails to connect.
            string iesire = consola(authHttpsForm.connectionInit);

            Assert.Contains("WebException raised!", iesire);
            Assert.DoesNotContain("Argument Exception", iesire);
        }
    }
}
