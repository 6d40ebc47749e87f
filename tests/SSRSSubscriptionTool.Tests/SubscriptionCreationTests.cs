/*
 * Exercises the SubscriptionCreation window end to end against a local Server started on a free
 * loopback port over a catalog folder beside the test binaries. The shared ReportServerFixture
 * records every subscription it receives. Each test clears that record, points the program's URL
 * setting at the fixture and opens a fresh window. WithDialogs answers the dialogs the window
 * opens, and Execute fills the form, presses Button2 and captures what is printed.
 * AssertSubscriptions then checks what the server recorded. Tests run one at a time because they
 * share Console.Out, the settings, the config file and the server.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using OfficeOpenXml;
using ReportServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SSRSSubscriptionTool.Tests
{
    // The report server stand-in on a free port of this machine, over the catalog copied beside the tests.
    public sealed class ReportServerFixture : IDisposable
    {
        public readonly Server Server;
        public readonly string Url;

        public ReportServerFixture() : this("")
        {
        }

        internal ReportServerFixture(string folder)
        {
            // Binding to port 0 makes the system pick a free port; the probe is stopped so Server
            // can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The public constructor passes "" and serves the whole catalog; "Sales" serves only
            // that subfolder, so its report paths lose the /Sales prefix.
            Server = new Server("http://localhost:" + port + "/ReportServer/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog", folder));
            Server.Start();
            // The SOAP endpoint under the same prefix, in the form the program keeps in its URL
            // setting.
            Url = "http://localhost:" + port + "/ReportServer/ReportService2010.asmx";
        }

        public void Dispose() => Server.Stop();
    }

    // Drives the main window as the program opens it, pointed at the stand-in.
    public class SubscriptionCreationTests : IClassFixture<ReportServerFixture>, IDisposable
    {
        /// <summary>
        /// Key of the program's setting for the service URL; it is written before each window is
        /// built so the window talks to this fixture.
        /// </summary>
        private const string UrlSetting = "ConsoleApplication1_ReportService2010_ReportingService2010";
        private static readonly string[] Header = { "TO", "DiscPrefix", "TimeZoneOffSet", "RequiredParameterValue:Region", "OptionalParameterValue:AsOf" };
        private static readonly string[] TeamA = { "a@team.example", "Team A", "+01:00", "North", "2026-01-31" };
        /// <summary>
        /// The dot in -05.00 and the empty AsOf are inputs whose results AssertSubscriptions
        /// checks: -05:00 in the schedule, and AsOf only on the first subscription.
        /// </summary>
        private static readonly string[] TeamB = { "b@team.example", "Team B", "-05.00", "South", "" };
        private readonly ReportServerFixture Fixture;
        private readonly SubscriptionCreation Window;
        /// <summary>
        /// xUnit builds a new class instance per test, so each test gets its own temp folder, which
        /// Dispose deletes with its contents.
        /// </summary>
        private readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public SubscriptionCreationTests(ReportServerFixture fixture)
        {
            Fixture = fixture;
            // The fixture is shared by the whole class, so subscriptions from earlier tests are
            // still recorded until cleared here.
            Fixture.Server.Subscriptions.Clear();
            Directory.CreateDirectory(Folder);
            My.MySettings.Default[UrlSetting] = fixture.Url;
            Window = new SubscriptionCreation();
            Window.Show();
        }

        public void Dispose()
        {
            Window.Dispose();
            Directory.Delete(Folder, true);
        }

        // Runs action while a timer hands each window but main that opens (dialog, message box) to onDialog.
        internal static void WithDialogs(Form main, Action<Form> onDialog, Action action)
        {
            // This is the WinForms Timer, so Tick runs on the UI thread and fires only while
            // messages are pumped, such as inside a modal dialog that action opens; disposing it
            // after action returns stops the ticks.
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList takes a snapshot because onDialog may close forms while they are
                    // enumerated; every tick handles all extra forms again, so a form that stays
                    // open is retried every 300 ms.
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(form => form != main).ToList())
                        onDialog(form);
                };
                timer.Start();
                action();
            }
        }

        // Presses a file dialog's Open or Save button; closes a message box.
        private static void Accept(Form dialog)
        {
            // Searches every nested control; a form with neither an Open nor a Save button is
            // simply closed.
            var button = Controls(dialog).OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
            if (button == null)
                dialog.Close();
            else
                button.PerformClick();
        }

        /// <summary>
        /// Flattens depth first: each child, then all of its descendants, recursively.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Controls(child)));

        private void ChooseReport(string folder, string name)
        {
            Window.Folder.SelectedItem = folder;
            // Report entries read "Name , Path", so matching name plus " ," picks that exact name
            // and not a longer one that starts with it; First throws when there is no match.
            Window.ReportListCombo.SelectedItem = Window.ReportListCombo.Items.Cast<object>().First(item => item.ToString().StartsWith(name + " ,"));
        }

        private string Workbook(params string[][] rows)
        {
            // The path is the same on every call, so a second workbook in one test overwrites the
            // first.
            string path = Path.Combine(Folder, "list.xlsx");
            using (var package = new ExcelPackage())
            {
                var sheet = package.Workbook.Worksheets.Add("Sheet1");
                for (int row = 0; row < rows.Length; row++)
                    for (int column = 0; column < rows[row].Length; column++)
                        sheet.Cells[row + 1, column + 1].Value = rows[row][column];
                package.SaveAs(new FileInfo(path));
            }
            return path;
        }

        private string Execute(string list)
        {
            ChooseReport("/Sales", "Monthly Sales");
            Window.Monday.Checked = true;
            Window.RenderFormat.Text = "PDF";
            Window.Priority.Text = "High";
            Window.EmailList.Text = list;
            // Redirecting Console.Out captures what the program prints for refused rows; the
            // finally restores it even if the click throws.
            var printed = new StringWriter();
            var console = Console.Out;
            Console.SetOut(printed);
            try
            {
                // Accept answers any dialog or message box that Button2 raises during the run.
                WithDialogs(Window, Accept, Window.Button2.PerformClick);
            }
            finally
            {
                Console.SetOut(console);
            }
            return printed.ToString();
        }

        private void AssertSubscriptions()
        {
            var made = Fixture.Server.Subscriptions;
            // One subscription per data row, in row order; the row after the blank one must not
            // have been sent.
            Assert.Equal(2, made.Count);
            Assert.All(made, subscription => Assert.Equal("/Sales/Monthly Sales", subscription.Report));
            Assert.Equal(new[] { "a@team.example", "b@team.example" }, made.Select(s => s.ExtensionParameters["TO"]));
            Assert.Equal(new[] { "Team A Monthly Sales", "Team B Monthly Sales" }, made.Select(s => s.ExtensionParameters["Subject"]));
            Assert.Equal(new[] { "Team A Monthly Sales", "Team B Monthly Sales" }, made.Select(s => s.Description));
            // The ":00+01:00" ending shows that the row's TimeZoneOffSet is appended to the
            // StartDateTime in the schedule.
            Assert.Contains(":00+01:00</StartDateTime>", made[0].MatchData);
            Assert.Contains(":00-05:00</StartDateTime>", made[1].MatchData);
            Assert.Contains("<Monday>True</Monday>", made[0].MatchData);
            Assert.Contains("<Tuesday>False</Tuesday>", made[0].MatchData);
            // Only the first subscription's delivery settings are checked; Monday, PDF and High
            // come from the values Execute sets.
            Assert.Equal(new[] { "PDF", "High", "True", "True" }, new[] { "RenderFormat", "Priority", "IncludeReport", "IncludeLink" }.Select(key => made[0].ExtensionParameters[key]));
            Assert.Equal(new[] { "North", "South" }, made.Select(s => s.Parameters["Region"]));
            Assert.Equal("2026-01-31", made[0].Parameters["AsOf"]);
        }

        [Fact]
        public void StartFillsTheFolderList()
        {
            Assert.Equal(new object[] { "/", "/Finance", "/Sales", "/Sales/Customers" }, Window.Folder.Items.Cast<object>());
        }

        [Fact]
        public void ChoosingAFolderListsEveryReportUnderIt()
        {
            Window.Folder.SelectedItem = "/Sales";
            Assert.Equal(new object[] { "Customer List , /Sales/Customers/Customer List.rdl", "Monthly Sales , /Sales/Monthly Sales.rdl" }, Window.ReportListCombo.Items.Cast<object>());
        }

        [Fact]
        public void ChoosingAReportShowsItsPromptedParameters()
        {
            ChooseReport("/Sales", "Monthly Sales");
            Assert.Equal("Monthly Sales", Window.Desc.Text);
            var rows = Window.ParameterList.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow);
            // Each grid row is rendered as its cells joined by | in column order, skipping the
            // empty new-row line.
            Assert.Equal(new[] { "Sales region|Region|False|String", "As of|AsOf|True|DateTime" }, rows.Select(row => string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value))));
        }

        [Fact]
        public void CreateExcelTemplateSavesTheReportsColumnsAndASampleRow()
        {
            ChooseReport("/Sales", "Monthly Sales");
            // Cancelled, it leaves the list picked with Browse as it is.
            string picked = Path.Combine(Folder, "list.csv");
            File.WriteAllText(picked, "TO\n");
            Window.EmailList.Text = picked;
            WithDialogs(Window, dialog => Controls(dialog).OfType<Button>().First(button => button.Text == "Cancel").PerformClick(), Window.CreateXLSTemplate.PerformClick);
            Assert.Equal("TO\n", File.ReadAllText(picked));
            // This makes the suggested file name, Monthly Sales.xlsx, land in the temp folder that
            // Dispose deletes.
            Window.SaveFileDialog1.InitialDirectory = Folder;
            WithDialogs(Window, Accept, Window.CreateXLSTemplate.PerformClick);
            Assert.Equal(Path.Combine(Folder, "Monthly Sales.xlsx"), Window.EmailList.Text);
            using (var package = new ExcelPackage(new FileInfo(Window.EmailList.Text)))
            {
                var sheet = package.Workbook.Worksheets[1];
                Assert.Equal(Header, Enumerable.Range(1, 5).Select(column => sheet.Cells[1, column].Value));
                Assert.Equal(new[] { "sample@user.example", "Sample Discription Prefix", "+05:00", "A Text Value", "mm/dd/yyyy hh:mm" }, Enumerable.Range(1, 5).Select(column => sheet.Cells[2, column].Value));
                // The header row plus one sample row across five columns gives A1:E2.
                Assert.Equal("A1:E2", sheet.Tables["Table1"].Address.Address);
            }
        }

        [Fact]
        public void BrowsePutsThePickedFileIntoEmailList()
        {
            string list = Path.Combine(Folder, "list.csv");
            File.WriteAllText(list, "TO\n");
            // The file name is preset so that pressing Open returns this file.
            Window.OpenFileDialog1.FileName = list;
            WithDialogs(Window, Accept, Window.Button3.PerformClick);
            Assert.Equal(list, Window.EmailList.Text);
        }

        [Fact]
        public void ExecuteWithAnExcelListCreatesASubscriptionPerRowUpToTheFirstEmptyRow()
        {
            Execute(Workbook(Header, TeamA, TeamB, new string[0], TeamA));
            AssertSubscriptions();
            // With TO as its only key column, too; should it go on past the empty row, the server is stopped after 20 s.
            Fixture.Server.Subscriptions.Clear();
            // The threading timer fires once, on a pool thread; disposing it after Execute returns
            // keeps it from firing when the run ended in time.
            using (new System.Threading.Timer(state => Fixture.Server.Stop(), null, 20000, System.Threading.Timeout.Infinite))
                Execute(Workbook(new[] { "TO", "RequiredParameterValue:Region" }, new[] { "a@team.example", "North" }, new string[0], TeamB));
            // Only the row before the blank one is sent, even though TeamB carries more values
            // than the two-column header.
            Assert.Equal(new[] { "a@team.example" }, Fixture.Server.Subscriptions.Select(s => s.ExtensionParameters["TO"]));
        }

        [Fact]
        public void ExecuteWithAnExcelListPrintsARefusedRowAndGoesOn()
        {
            // The offset "bogus" makes the server refuse Team C; its error code is printed, and
            // Teams A and B are still created.
            string printed = Execute(Workbook(Header, TeamA, new[] { "c@team.example", "Team C", "bogus", "East" }, TeamB));
            Assert.Contains("rsInvalidScheduleDefinition", printed);
            AssertSubscriptions();
        }

        [Fact]
        public void ExecuteWithACsvListCreatesASubscriptionPerLine()
        {
            string list = Path.Combine(Folder, "list.CSV");
            // Team B's line leaves off its empty last value.
            File.WriteAllLines(list, new[] { Header, TeamA, TeamB }.Select(row => string.Join(",", row).TrimEnd(',')));
            // Before a report is chosen, it sends nothing.
            Window.EmailList.Text = list;
            // Accept closes whatever this early attempt shows.
            WithDialogs(Window, Accept, Window.Button2.PerformClick);
            Assert.Empty(Fixture.Server.Subscriptions);
            Execute(list);
            AssertSubscriptions();
        }

        [Fact]
        public void SettingsOkPointsTheProgramAtTheNewUrlAndKeepsIt()
        {
            // A second server over the Sales folder alone, for the program to be pointed at.
            var sales = new ReportServerFixture("Sales");
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SSRSSubscriptionTool.exe.config");
            // The config text is saved here and written back in finally, so later runs start from
            // the same file.
            string saved = File.ReadAllText(config);
            try
            {
                // The dot does not match newlines, so each single-line <value> element is
                // replaced, starting the program at the full catalog.
                File.WriteAllText(config, Regex.Replace(saved, "<value>.*</value>", "<value>" + Fixture.Url + "</value>"));
                // Setting ConfigurationFile makes the new domain's settings load from the exe's
                // config instead of the test host's.
                var domain = AppDomain.CreateDomain("Program", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
                var program = (ProgramDriver)domain.CreateInstanceAndUnwrap(typeof(ProgramDriver).Assembly.FullName, typeof(ProgramDriver).FullName);
                // The paths lack /Sales because the second server's root is the Sales folder,
                // which shows the program switched to sales.Url.
                Assert.Equal(new[] { "Customer List , /Customers/Customer List.rdl", "Monthly Sales , /Monthly Sales.rdl" }, program.ReportsAfterSettings(sales.Url));
                AppDomain.Unload(domain);
                // The domain is unloaded first; finding the new URL in the file shows that OK
                // saved it.
                Assert.Contains(sales.Url, File.ReadAllText(config));
            }
            finally
            {
                File.WriteAllText(config, saved);
                sales.Dispose();
            }
        }
    }

    // Runs the program by its Main in a domain of its own, where it reads its settings from its .exe.config.
    public class ProgramDriver : MarshalByRefObject
    {
        // Once the window is up: Settings, the new URL, OK; then the folder "/"; returns the Report list and closes the program.
        public string[] ReportsAfterSettings(string url)
        {
            // Remains null if the window never appears.
            string[] reports = null;
            var start = new Timer { Interval = 300 };
            start.Tick += (sender, e) =>
            {
                // The tick polls until the program's Main, running on this thread, has shown its
                // window and is pumping messages.
                var window = Application.OpenForms.OfType<SubscriptionCreation>().FirstOrDefault();
                if (window == null)
                    return;
                start.Stop();
                SubscriptionCreationTests.WithDialogs(window, dialog =>
                {
                    // Casts every extra form to Settings, so any other form would throw here.
                    var settings = (Settings)dialog;
                    settings.ReportServerUrl.Text = url;
                    settings.OK.PerformClick();
                }, window.Button1.PerformClick);
                window.Folder.SelectedItem = "/";
                reports = window.ReportListCombo.Items.Cast<object>().Select(item => item.ToString()).ToArray();
                // Closing the main window ends the program's message loop, so ExecuteAssembly
                // returns and reports is handed back.
                window.Close();
            };
            start.Start();
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SSRSSubscriptionTool.exe"));
            return reports;
        }
    }
}
