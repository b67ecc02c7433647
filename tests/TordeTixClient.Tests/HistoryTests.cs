/*
 * Drives the compiled client end to end through mono and checks what it prints and the exit code
 * it returns. Run starts the process and captures both output streams. History adds the history
 * command and credentials to Run, requires success, and parses standard output as an XML document.
 * RevisionIds reads that document's revision ids in order. The facts check the XML content, and
 * the theories check each failure's return code and the message on standard error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Jalnora.Packages.TordeTixClient.CommandLine;
using Xunit;

namespace TordeTixClient.Tests
{
    /// <summary>
    /// Runs the built program as a user does. All but the parameter and server-not-found tests
    /// need the stand-in server (stubs/start.sh) with its data (stubs/teamwork_data.json).
    /// </summary>
    public class HistoryTests
    {
        /// <summary>
        /// History leaves out this server switch so that each caller chooses the server. The
        /// failure theory puts it before its own switches.
        /// </summary>
        private const string Server = "/server:http://localhost/server";
        private const string User = "/user:alice";
        private const string Password = "/password:Wonder-land7";

        /// <summary>
        /// Returns the process exit code and hands back everything the client wrote to standard
        /// output and standard error.
        /// </summary>
        private static int Run(out string output, out string error, params string[] args)
        {
            // Needs mono on the PATH. The executable path becomes mono's first argument.
            var start = new ProcessStartInfo("mono")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // Each argument is wrapped in double quotes so that values with spaces, such as
            // "/query:fix invoice" or a server switch with a space, reach the client as one
            // argument.
            start.Arguments = string.Join(" ", new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TordeTixClient.exe") }
                .Concat(args).Select(a => "\"" + a + "\""));
            // A zone away from UTC, so that /from and /to are seen to be read as local times.
            start.EnvironmentVariables["TZ"] = "Asia/Tokyo";
            using (Process process = Process.Start(start))
            {
                // Standard error is drained in the background while standard output is read to the
                // end. If the client filled one pipe while nobody was reading it, both processes
                // could block.
                var errorText = process.StandardError.ReadToEndAsync();
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                error = errorText.Result;
                return process.ExitCode;
            }
        }

        /// <summary>
        /// Fails the calling test with the client's error text when the exit code is not success.
        /// Otherwise it returns the root element, which holds the version attribute and one
        /// Revision element per revision.
        /// </summary>
        private static XElement History(params string[] switches)
        {
            string output, error;
            int code = Run(out output, out error, new[] { "history", User, Password }.Concat(switches).ToArray());
            Assert.True(code == ReturnCode.Success, error);
            return XDocument.Parse(output).Root;
        }

        /// <summary>
        /// Keeps the revisions in document order, so the tests also check that the client lists
        /// them newest first.
        /// </summary>
        private static int[] RevisionIds(XElement history)
        {
            return history.Elements("Revision").Select(r => (int)r.Attribute("RevisionId")).ToArray();
        }

        /// <summary>
        /// The client writes Timestamp in UTC with a Z suffix, even though Run sets the client's
        /// time zone to Tokyo.
        /// </summary>
        [Fact]
        public void HistoryListsTheTrunksWholeHistoryAcrossPages()
        {
            XElement history = History(Server, "/kb:Sales");

            Assert.Equal("Sales", (string)history.Attribute("version"));
            // All 55 ids are expected in one document, newest first, from 55 down to 1.
            Assert.Equal(Enumerable.Range(1, 55).Reverse(), RevisionIds(history));
            // Because the order is descending, the last Revision is the earliest one, id 1.
            XElement first = history.Elements("Revision").Last();
            Assert.Equal("bob", (string)first.Attribute("UserName"));
            Assert.Equal("2026-10-01T09:37:00Z", (string)first.Attribute("Timestamp"));
            Assert.Equal("Fix Invoice", (string)first.Attribute("Comments"));
            // Revision 2 changed a procedure, a known type that the server sends no descriptor for.
            XElement action = history.Elements("Revision").Single(r => (int)r.Attribute("RevisionId") == 2).Element("Actions").Element("Action");
            Assert.Equal("Procedure", (string)action.Attribute("ObjectTypeDescriptor"));
            Assert.Equal("84a12160-f59b-4ad7-a683-ea4481ac23e9", (string)action.Attribute("ObjectTypeGuid"));
            Assert.Equal("102", (string)action.Attribute("ObjectId"));
            Assert.Equal("Product", (string)action.Attribute("ObjectName"));
        }

        /// <summary>
        /// The time bounds are local times. Revision 51 was committed at 15:27 UTC, which is 00:27
        /// in Tokyo (UTC+9), so "/from:...T00:27:00" equals its commit time and it is included. If
        /// the bound were read as UTC it would fall nine hours later, and revision 51 would drop
        /// out.
        /// </summary>
        [Fact]
        public void SwitchesChooseTheVersionAndNarrowTheHistory()
        {
            // The KB name is given in lower case here but "Sales" in other calls. The version is
            // given as "release1", but the output reports "Release1".
            XElement release = History(Server, "/kb:sales", "/version:release1");
            Assert.Equal("Release1", (string)release.Attribute("version"));
            Assert.Equal(new[] { 58, 57, 56 }, RevisionIds(release));

            // Revisions 51 and 52 were committed at 15:27 and 15:34 UTC, 00:27 and 00:34 in Tokyo.
            Assert.Equal(new[] { 52, 51 }, RevisionIds(History(Server, "/kb:Sales", "/from:2026-11-21T00:27:00", "/to:2026-11-22T00:34:00")));
            Assert.Equal(new[] { 7 }, RevisionIds(History(Server, "/kb:Sales", "/revision:7")));
            // The query is lower case, while revision 1's comment is "Fix Invoice", so the
            // expected match ignores case.
            Assert.Equal(new[] { 36, 1 }, RevisionIds(History(Server, "/kb:Sales", "/query:fix invoice")));
        }

        [Fact]
        public void PlainServerIsReachedOverHttp()
        {
            // Expects the same 55 revisions as the default server.
            Assert.Equal(55, RevisionIds(History("/server:http://localhost/plain/server", "/kb:Sales")).Length);
        }

        /// <summary>
        /// Each row gives the expected return code, a fragment of the expected standard error, and
        /// extra switches. The server-not-found rows add a second server switch after the default
        /// one, so the later switch must take effect. The .invalid domain is reserved and never
        /// resolves. In the port 8443 row, the expected message names an https address although the
        /// switch gives http.
        /// </summary>
        [Theory]
        [InlineData(ReturnCode.AccessDenied, "Unauthorized", "/kb:Sales", "/password:wrong")]
        [InlineData(ReturnCode.GenericError, "Knowledge base \"Nope\" does not exist", "/kb:Nope", Password)]
        [InlineData(ReturnCode.GenericError, "Version \"nope\" not found", "/kb:Sales", "/version:nope")]
        [InlineData(ReturnCode.ServerNotFound, "not found", "/kb:Sales", "/server:http://teamwork.invalid/server")]
        [InlineData(ReturnCode.ServerNotFound, "https://localhost:8443/server not found", "/kb:Sales", "/server:http://localhost:8443/server")]
        public void FailuresGiveTheirReturnCodeAndMessage(int expected, string message, params string[] switches)
        {
            string output, error;
            int code = Run(out output, out error, new[] { "history", Server, User, Password }.Concat(switches).ToArray());

            Assert.Equal(expected, code);
            Assert.Contains(message, error);
        }

        /// <summary>
        /// Each row has a missing command, a wrong command, a missing server or KB switch, or a
        /// value that cannot be parsed. The usage text is expected on standard error.
        /// </summary>
        [Theory]
        [InlineData()]
        [InlineData("checkout", Server, "/kb:Sales")]
        [InlineData("history", "/kb:Sales")]
        [InlineData("history", Server)]
        [InlineData("history", Server, "/kb:Sales", "/from:yesterday")]
        [InlineData("history", Server, "/kb:Sales", "/revision:x")]
        [InlineData("history", "/server:http://bad host", "/kb:Sales")]
        public void BadParametersGiveTheUsage(params string[] args)
        {
            string output, error;

            Assert.Equal(ReturnCode.BadParameters, Run(out output, out error, args));
            Assert.Contains("Usage: TordeTixClient history", error);
        }
    }
}
