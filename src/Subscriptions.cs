/*
 * Creates Reporting Services email subscriptions, one per data row, from a CSV file
 * (ReportSubscription) or from the first sheet of an Excel workbook (ExcelReportSubscription).
 * Both methods read a header row and treat columns by name. "ParameterValue:Name" columns become
 * report parameters, "TO" becomes the recipient setting, "DiscPrefix" starts the subject, and
 * "TimeZoneOffSet" is substituted for $TZOffSet in the schedule XML. For each row they call
 * CreateSubscription on the web service at the URL held in application settings, using the current
 * Windows credentials. A SOAP fault on one row is printed and the next row is still tried, and a
 * "Done..." message box ends each run.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Web.Services.Protocols;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SSRSSubscriptionTool.ReportService2010;
using Excel = Microsoft.Office.Interop.Excel;

namespace SSRSSubscriptionTool
{

    internal static class Subscriptions
    {

        public static void Main()
        {
        }

        /// <summary>
        /// The first line of EmailCSV is the header and every later line is one subscription.
        /// Fields are split on every comma, with no handling of quotes.
        /// </summary>
        public static void ReportSubscription(string scheduleXml, string ReporttoUse, string EmailCSV, string ShortDesc, string path, string IncludeReport, string IncludeLink, string RenderFormat, string Priority)
        {
            int J;
            string SubjectLine;
            string Account;
            DataTable dt;
            string ReportName;
            ParameterValue[] extensionParams;
            long UBound;
            long dtIndex;
            string i_key;
            string TimeZone;
            int vInput;
            ParameterValue[] dataRetrievalParams;
            ReportingService2010 rs;
            string[] K;
            var Input = new StreamReader(EmailCSV);
            dtIndex = 0L;
            // On an empty file ReadLine returns null, so the Split below throws a
            // NullReferenceException.
            string line = Input.ReadLine();
            string[] strSplit;
            ExtensionSettings extensionSettings;
            string dSched;
            string ItemPath;
            strSplit = line.Split(',');
            dt = new DataTable();
            UBound = -1L;
            // This one-slot array is only a default. It is replaced below once the number of
            // parameter columns is known, and it is not sent when there are none.
            dataRetrievalParams = new ParameterValue[1];
            // Adds one unnamed column per header field. The names are given after the rows are
            // loaded.
            foreach (var s in strSplit)
            {
                dt.Columns.Add(new DataColumn());
            }

            while (Input.Peek() >= 0)
            {
                line = Input.ReadLine();
                DataRow Item = dt.NewRow();
                // A line with more fields than the header throws ArgumentException. A shorter line
                // leaves its last columns as DBNull, which Convert.ToString later turns into an
                // empty string.
                Item.ItemArray = line.Split(',');
                dt.Rows.Add(Item);
            }
            Input.Close();

            // Names the columns and counts the parameter columns, so UBound ends as that count
            // minus one. For example, headers TO,ParameterValue:Year,ParameterValue:Month give
            // UBound 1 and a two-slot array. A repeated header name makes DataTable throw
            // DuplicateNameException.
            dtIndex = 0L;
            foreach (DataColumn column in dt.Columns)
            {
                column.ColumnName = strSplit[checked((int)dtIndex)];
                // InStr with Binary compare is case-sensitive and matches the text anywhere in the
                // header, not only at its start.
                if (Strings.InStr(strSplit[checked((int)dtIndex)], "ParameterValue:", CompareMethod.Binary) > 0)
                {
                    UBound = checked(UBound + 1L);
                }

                dtIndex = checked(dtIndex + 1L);
            }

            rs = new ReportingService2010();
            // This is the URL the Settings form writes into the application configuration. It is
            // trimmed because stray spaces would break the request.
            rs.Url = Strings.Trim(My.MySettingsProperty.Settings.ConsoleApplication1_ReportService2010_ReportingService2010);
            rs.Credentials = CredentialCache.DefaultCredentials;
            ReportName = Strings.Trim(path);
            SubjectLine = "";
            Account = "TimedSubscription";
            // Eight slots hold the single TO entry plus six fixed entries, so index 7 stays null.
            // The same array is reused for every row and overwritten in place.
            extensionParams = new ParameterValue[8];
            if (UBound > -1L)
            {
                dataRetrievalParams = new ParameterValue[checked((int)UBound + 1)];
            }

            // These are the defaults used when there is no TimeZoneOffSet or DiscPrefix column.
            // When such a column exists, each row overwrites the value before it is used.
            TimeZone = "+00:00";
            foreach (DataRow Item in dt.Rows)
            {
                J = 0;
                vInput = 0;
                foreach (DataColumn column in dt.Columns)
                {
                    // This blank placeholder sits at the current J. Because J only moves on a TO
                    // column, the placeholder is overwritten by the next entry at that index and
                    // never reaches the server.
                    extensionParams[J] = new ParameterValue();
                    i_key = column.ColumnName;
                    if (Strings.InStr(i_key, "ParameterValue:", CompareMethod.Binary) > 0)
                    {
                        // K[1] is the text between the first and second colons.
                        // "ParameterValue:Region" gives "Region", and "ParameterValue:A:B" gives
                        // "A".
                        K = i_key.Split(':');
                        dataRetrievalParams[vInput] = new ParameterValue();
                        dataRetrievalParams[vInput].Name = K[1];
                        dataRetrievalParams[vInput].Value = Convert.ToString(Item[column]);
                        vInput = checked(vInput + 1);
                    }
                    else if (i_key == "TimeZoneOffSet")
                    {
                        TimeZone = Convert.ToString(Item[column]);
                    }
                    else if (i_key == "DiscPrefix")
                    {
                        // For example, a DiscPrefix of "North" and a ShortDesc of "Weekly sales"
                        // give "North Weekly sales". This text is used as the subject, the comment
                        // and the subscription description.
                        SubjectLine = Convert.ToString(Item[column]) + " " + ShortDesc;
                    }
                    else if (i_key == "TO")
                    {
                        // Only the TO column is copied into the email settings. Columns with any
                        // other name fall through every branch and are ignored.
                        extensionParams[J] = new ParameterValue();
                        extensionParams[J].Name = column.ColumnName;
                        extensionParams[J].Value = Convert.ToString(Item[column]);
                        J = checked(J + 1);
                    }
                }

                // The six fixed email settings come from the method arguments and are the same for
                // every row. They follow the TO entry, so with one TO column they fill indexes 1
                // to 6.
                extensionParams[J] = new ParameterValue();
                extensionParams[J].Name = "IncludeReport";
                extensionParams[J].Value = IncludeReport;
                J = checked(J + 1);
                extensionParams[J] = new ParameterValue();
                extensionParams[J].Name = "IncludeLink";
                extensionParams[J].Value = IncludeLink;
                J = checked(J + 1);
                extensionParams[J] = new ParameterValue();
                extensionParams[J].Name = "RenderFormat";
                extensionParams[J].Value = RenderFormat;
                J = checked(J + 1);
                extensionParams[J] = new ParameterValue();
                extensionParams[J].Name = "Priority";
                extensionParams[J].Value = Priority;
                J = checked(J + 1);
                extensionParams[J] = new ParameterValue();
                extensionParams[J].Name = "Subject";
                extensionParams[J].Value = SubjectLine;
                J = checked(J + 1);
                extensionParams[J] = new ParameterValue();
                extensionParams[J].Name = "Comment";
                extensionParams[J].Value = SubjectLine;
                J = checked(J + 1);

                // Dots in the offset become colons, so "+05.30" becomes "+05:30" before replacing
                // $TZOffSet. scheduleXml itself is unchanged, so each row starts from the same
                // template.
                dSched = scheduleXml.Replace("$TZOffSet", TimeZone.Replace(".", ":"));
                extensionSettings = new ExtensionSettings();
                extensionSettings.ParameterValues = extensionParams;
                extensionSettings.Extension = "Report Server Email";
                // Replace removes ".rdl" anywhere in the path, so "/Sales/Monthly.rdl" becomes the
                // catalog path "/Sales/Monthly".
                ItemPath = ReportName.Replace(".rdl", "");
                try
                {
                    // Parameters are passed as null when there are no parameter columns.
                    if (UBound > -1L)
                    {
                        rs.CreateSubscription(ItemPath, extensionSettings, SubjectLine, Account, dSched, dataRetrievalParams);
                    }
                    else
                    {
                        rs.CreateSubscription(ItemPath, extensionSettings, SubjectLine, Account, dSched, null);
                    }
                }
                catch (SoapException ex)
                {
                    // Only SoapException is caught, and its detail is printed before the loop goes
                    // on to the next row. Any other exception, such as a failed connection, leaves
                    // the method before the message box.
                    Console.WriteLine(ex.Detail.InnerXml);
                }
            }

            Interaction.MsgBox("Done...", MsgBoxStyle.OkOnly, null);
        }

        /// <summary>
        /// Reads the first worksheet through Excel automation. Row 1 holds the headers, and only
        /// columns up to the first blank header are used. The import stops at the first data row
        /// that is empty or that has two or more blank cells under TO, DiscPrefix or
        /// TimeZoneOffSet.
        /// </summary>
        public static void ExcelReportSubscription(string scheduleXml, string ReporttoUse, string EmailXLSX, string ShortDesc, string path, string IncludeReport, string IncludeLink, string RenderFormat, string Priority)
        {
            long UBound;
            int vInput;
            string Account;
            int J;
            int row;
            bool isKeyFound;
            bool isMultiKeyFound;
            bool isRowEmpty;
            string SubjectLine;
            ReportingService2010 rs;
            ParameterValue[] dataRetrievalParams;
            string[] K;
            ParameterValue[] extensionParams;
            string TimeZone;
            ExtensionSettings extensionSettings;
            string dSched;
            string ItemPath;

            Excel.Application xlApp;
            Excel.Workbook xlWB;
            Excel.Worksheet xlSheet;
            xlApp = new Excel.Application();
            xlWB = xlApp.Workbooks.Open(EmailXLSX);
            // Excel sheet indexes start at 1, so this is the first sheet.
            xlSheet = (Excel.Worksheet)xlWB.Sheets[1];
            dataRetrievalParams = new ParameterValue[1];
            string ReportName;
            ReportName = Strings.Trim(path);
            SubjectLine = "";
            Account = "TimedSubscription";

            extensionParams = new ParameterValue[8];
            TimeZone = "+00:00";
            row = 1;
            isKeyFound = false;
            isMultiKeyFound = false;
            J = 0;
            UBound = -1L;
            rs = new ReportingService2010();
            rs.Url = Strings.Trim(My.MySettingsProperty.Settings.ConsoleApplication1_ReportService2010_ReportingService2010);
            rs.Credentials = CredentialCache.DefaultCredentials;
            // Counts parameter headers only up to the first blank header. The row loop stops at
            // the same place, so vInput never runs past the array sized from this count.
            foreach (dynamic column in xlSheet.Columns)
            {
                object header = column.Rows[1].Value;
                if (Information.IsNothing(header))
                {
                    break;
                }
                if (Strings.InStr(Conversions.ToString(header), "ParameterValue:", CompareMethod.Binary) > 0)
                {
                    UBound = checked(UBound + 1L);
                }
            }
            if (UBound > -1L)
            {
                dataRetrievalParams = new ParameterValue[checked((int)UBound + 1)];
            }
            // row tracks the 1-based sheet row of xlRow. Row 1 is the header and is only counted.
            foreach (dynamic xlRow in xlSheet.Rows)
            {
                J = 0;
                vInput = 0;
                isKeyFound = false;
                isMultiKeyFound = false;
                isRowEmpty = true;
                if (row > 1)
                {
                    foreach (dynamic column in xlSheet.Columns)
                    {
                        object i_key = column.Rows[1].Value;
                        if (Information.IsNothing(i_key))
                        {
                            break;
                        }
                        // A row counts as non-empty if any cell under a named header holds a
                        // value.
                        if (!Information.IsNothing(column.Rows[row].Value))
                        {
                            isRowEmpty = false;
                        }
                        // The same placeholder scheme as the CSV method applies. Here, though,
                        // headers may repeat: two TO columns fill all eight slots, and a third
                        // pushes the last fixed entry to index 8, which throws
                        // IndexOutOfRangeException.
                        extensionParams[J] = new ParameterValue();

                        if (Strings.InStr(Conversions.ToString(i_key), "ParameterValue:", CompareMethod.Binary) > 0)
                        {
                            K = Conversions.ToString(i_key).Split(':');
                            dataRetrievalParams[vInput] = new ParameterValue();
                            dataRetrievalParams[vInput].Name = K[1];
                            object cell = column.Rows[row].Value;
                            dataRetrievalParams[vInput].Value = Conversions.ToString(cell);
                            vInput = checked(vInput + 1);
                        }
                        else if (Operators.ConditionalCompareObjectEqual(i_key, "TimeZoneOffSet", false))
                        {
                            object cell = column.Rows[row].Value;
                            TimeZone = Convert.ToString(cell);
                            // isKeyFound records the first blank cell among TimeZoneOffSet,
                            // DiscPrefix and TO, and a second one sets isMultiKeyFound and stops
                            // reading the row. For example, a row with both TO and DiscPrefix
                            // empty ends the import. A single blank is still sent, so an empty
                            // TimeZoneOffSet replaces $TZOffSet with an empty string.
                            if (Information.IsNothing(cell))
                            {
                                if (isKeyFound)
                                {
                                    isMultiKeyFound = true;
                                    break;
                                }
                                isKeyFound = true;
                            }
                        }
                        else if (Operators.ConditionalCompareObjectEqual(i_key, "DiscPrefix", false))
                        {
                            object cell = column.Rows[row].Value;
                            // An empty DiscPrefix cell still yields " " followed by ShortDesc, so
                            // the subject starts with a space.
                            SubjectLine = Convert.ToString(cell) + " " + ShortDesc;
                            if (Information.IsNothing(cell))
                            {
                                if (isKeyFound)
                                {
                                    isMultiKeyFound = true;
                                    break;
                                }
                                isKeyFound = true;
                            }
                        }
                        else if (Operators.ConditionalCompareObjectEqual(i_key, "TO", false))
                        {
                            extensionParams[J] = new ParameterValue();
                            extensionParams[J].Name = Conversions.ToString(i_key);
                            object cell = column.Rows[row].Value;
                            extensionParams[J].Value = Conversions.ToString(cell);
                            J = checked(J + 1);
                            if (Information.IsNothing(cell))
                            {
                                if (isKeyFound)
                                {
                                    isMultiKeyFound = true;
                                    break;
                                }
                                isKeyFound = true;
                            }
                        }
                    }
                    extensionParams[J] = new ParameterValue();
                    extensionParams[J].Name = "IncludeReport";
                    extensionParams[J].Value = IncludeReport;
                    J = checked(J + 1);
                    extensionParams[J] = new ParameterValue();
                    extensionParams[J].Name = "IncludeLink";
                    extensionParams[J].Value = IncludeLink;
                    J = checked(J + 1);
                    extensionParams[J] = new ParameterValue();
                    extensionParams[J].Name = "RenderFormat";
                    extensionParams[J].Value = RenderFormat;
                    J = checked(J + 1);
                    extensionParams[J] = new ParameterValue();
                    extensionParams[J].Name = "Priority";
                    extensionParams[J].Value = Priority;
                    J = checked(J + 1);
                    extensionParams[J] = new ParameterValue();
                    extensionParams[J].Name = "Subject";
                    extensionParams[J].Value = SubjectLine;
                    J = checked(J + 1);
                    extensionParams[J] = new ParameterValue();
                    extensionParams[J].Name = "Comment";
                    extensionParams[J].Value = SubjectLine;
                    J = checked(J + 1);
                    dSched = scheduleXml.Replace("$TZOffSet", TimeZone.Replace(".", ":"));
                    extensionSettings = new ExtensionSettings();
                    extensionSettings.ParameterValues = extensionParams;
                    extensionSettings.Extension = "Report Server Email";
                    ItemPath = ReportName.Replace(".rdl", "");
                    // The check comes after the settings are built but before the call. The first
                    // empty or multi-blank row therefore ends the whole import, and later rows are
                    // never read, even if they hold data.
                    if (isMultiKeyFound || isRowEmpty)
                    {
                        Interaction.MsgBox("Done...", MsgBoxStyle.OkOnly, null);
                        return;
                    }
                    try
                    {
                        if (UBound > -1L)
                        {
                            rs.CreateSubscription(ItemPath, extensionSettings, SubjectLine, Account, dSched, dataRetrievalParams);
                        }
                        else
                        {
                            rs.CreateSubscription(ItemPath, extensionSettings, SubjectLine, Account, dSched, null);
                        }
                    }
                    catch (SoapException ex)
                    {
                        Console.WriteLine(ex.Detail.InnerXml);
                    }
                }
                // The counter moves on for every enumerated row, the header included, so row stays
                // equal to the sheet row number.
                row = checked(row + 1);
            }
            // This is reached only if the rows run out before an empty row is met.
            Interaction.MsgBox("Done...", MsgBoxStyle.OkOnly, null);
        }
    }
}
