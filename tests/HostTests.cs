/*
 * Each test feeds the host's command loop a script of typed lines and checks the text screen it
 * prints. RunHost gives Program.Run a program name, the lines joined into one input stream and a
 * StringWriter, and returns everything written. The tests check the printed pages, menus, list
 * rows, questions and messages. They also check that quit stops reading input, that a scanned code
 * is read from the following input line and that a setting survives a second run.
 */
using System.IO;
using System.Linq;
using BRIVETO.CP.Auftrag.Helpers;
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.Host;
using Xunit;

namespace BRIVETO.Tests
{
    /// <summary>The host's command loop, as a person runs each program.</summary>
    public class HostTests : AppTest
    {
        static string RunHost(string program, params string[] lines)
        {
            var output = new StringWriter();
            // The trailing newline ends the last scripted line as well, so the loop reads it as a
            // full command.
            Program.Run(program, new StringReader(string.Join("\n", lines) + "\n"), output);
            return output.ToString();
        }

        [Fact]
        public void TheCustomerProgramLogsInAndSearches()
        {
            using var service = new Service();
            var screen = RunHost("customer", "type txtUserName 10001", "type txtPassword geheim1", "tap btnLogIn", "y",
                "type txtArticleNo Rasensamen", "complete txtArticleNo", "tap nichts", "quit", "tap btnLogIn");

            // Carriage returns are stripped because a StringWriter's line ending on Windows is
            // "\r\n" while the expected text uses "\n".
            Assert.StartsWith("==  [LogInPage] ==\nEntry txtUserName: \nEntry txtPassword: \nButton btnLogIn: \n", screen.Replace("\r", ""));
            Assert.Contains("Frage: Die Datenbank ist veraltet. Jetzt aktualisieren? [y] Aktualisieren / [n] Abbrechen\n> y", screen);
            Assert.Contains("== Artikelsuche [StartDetailPage] ==", screen);
            Assert.Contains("ListView lvArticles: 2 Zeilen\n  0: 100200 | Rasensamen 1 kg | Sport und Spiel | 4006381333948\n  1: 200200 | Etikett Rasensamen", screen);
            Assert.Contains("Menü: 0 ARTIKELSUCHE | 1 WARENKORB | 2 AUFTRAGSHISTORIE | 3 OFFENE AUFTRÄGE | 4 EINSTELLUNGEN | 5 ABMELDEN", screen);
            Assert.Contains("> tap nichts\nFehler: Kein Element nichts\n== Artikelsuche", screen);
            // After quit the loop reads no further input, so the later "tap btnLogIn" never
            // appears as an echoed command.
            Assert.DoesNotContain("> tap btnLogIn\n", screen.Substring(screen.IndexOf("> tap nichts")));
        }

        [Fact]
        public void TheTaldevanProgramLogsInOnTheCurrentOrder()
        {
            using var service = new Service();
            // The user name carries a backslash-separated prefix, so a verbatim string keeps the
            // backslash literal.
            var screen = RunHost("taldevan", @"type txtUserName valvafen\mueller", "type txtPassword geheim1", "tap btnLogIn", "y",
                "type txtSearchTerm Weber", "tap btnSearchCustomer", "select lvCustomers 0");

            Assert.StartsWith("==  [LogInPage] ==", screen);
            Assert.Contains("==  [CurrentOrderPageVALVAFEN] ==\nToolbar toolbarFinishCustomerSelection: \nEntry txtSearchTerm: \n", screen);
            Assert.Contains("Menü: 0 NEUER AUFTRAG | 1 AKTUELLER AUFTRAG | 2 OFFENE AUFTRÄGE | 3 AUFTRAGSHISTORIE | 4 EINSTELLUNGEN | 5 ABMELDEN", screen);
            Assert.Contains("ListView lvCustomers: 1 Zeilen\n  0: 10001 | Gartenbau Weber | Lindenstraße 4 | 50667 Köln | DEU", screen);
            // Selecting customer row 0 fills the labels with that row's fields and the menu is
            // printed last.
            Assert.EndsWith("Label lblCustomerNo: 10001\nLabel lblName1: Gartenbau Weber\nLabel lblStreet: Lindenstraße 4\nLabel lblPostal_City: 50667 Köln\nLabel lblCountry: DEU\n" +
                "Menü: 0 NEUER AUFTRAG | 1 AKTUELLER AUFTRAG | 2 OFFENE AUFTRÄGE | 3 AUFTRAGSHISTORIE | 4 EINSTELLUNGEN | 5 ABMELDEN\n", screen.Replace("\r", ""));
        }

        [Fact]
        public void TheScanButtonAddsTheArticleOfTheScannedCode()
        {
            using var service = new Service();
            // The first scan opens the position popup, which OK closes. Selecting settings row 4
            // then changes how scanning behaves, so the later scans report a message instead of
            // opening a popup.
            var screen = RunHost("customer", "type txtUserName 10001", "type txtPassword geheim1", "tap btnLogIn", "y",
                "tap btnBarCodeScan", "4006381333931", "tap OK", "menu 4", "select lvSettings 4", "menu 0",
                "tap btnBarCodeScan", "4006381333948", "tap btnBarCodeScan", "123").Replace("\r", "");

            Assert.Contains("> tap btnBarCodeScan\nScan:\n> 4006381333931\n==  [OrderPosDetailPopUp] ==", screen);
            Assert.Contains("> 4006381333948\nMeldung: Rasensamen 1 kg hinzugefügt\n", screen);
            Assert.Contains("> 123\nMeldung: Kein Artikel zum Code 123\n", screen);
            // The cart is read straight from ShoppingCartHelper after the run, so it shows the
            // state the host left behind.
            Assert.Equal(new[] { "100100 10", "100200 4" }, ShoppingCartHelper.Order.OrderPositions.Select(p => p.ArtNo + " " + p.Menge));
        }

        [Fact]
        public void TheScanConfirmationIsKeptAcrossStarts()
        {
            WriteMasterDatabase();
            // The first run flips settings row 1. The second run is a fresh start that only opens
            // the settings, so its row text shows the value kept from the first run.
            RunHost("customer", "tap lblTestLogIn", "menu 4", "select lvSettings 1");
            var screen = RunHost("customer", "tap lblTestLogIn", "menu 4");

            Assert.Contains("  1: " + AppResources.ConfirmScannedArticles + AppResources.No + "\n", screen.Replace("\r", ""));
        }
    }
}
