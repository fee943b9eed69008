/*
 * end-to-end tests run the built emailer as its own process against a local Python SMTP server and
 * search the log that server prints. Arguments are Name=value pairs, which Main copies into the
 * emailer fields of the same name.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Belvovik.Tests
{
    public class WPFEmailerTests
    {
        /// <summary>
        /// runs WPFEmailer.exe with the arguments against smtpserver.py and returns what the server printed
        /// </summary>
        private static string Send(params string[] args)
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            // -u keeps Python's output unbuffered, so the port line can be read as soon as it is
            // printed.
            ProcessStartInfo info = new ProcessStartInfo("/usr/bin/python3", "-u -W ignore smtpserver.py");
            info.WorkingDirectory = directory;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process server = Process.Start(info))
            {
                string port = server.StandardOutput.ReadLine();
                // Port goes last, and Main sets fields in argument order, so it overrides any
                // earlier Port; WaitForExit lets the send finish before the server is stopped.
                Process.Start(Path.Combine(directory, "WPFEmailer.exe"), string.Join(" ", args) + " Port=" + port).WaitForExit();
                // ReadToEnd returns only once the stream closes, so the server is killed first.
                server.Kill();
                return server.StandardOutput.ReadToEnd();
            }
        }

        /// <summary>
        /// how many times the text stands in the output
        /// </summary>
        private static int Count(string output, string text)
        {
            // splitting gives one more piece than matches, e.g. "aXbX" on "X" gives three pieces,
            // so 2.
            return output.Split(new string[] { text }, StringSplitOptions.None).Length - 1;
        }

        [Fact]
        public void SendsTheBodyWithTheStoredSettingsAndLogin()
        {
            string output = Send("Body=Hello");
            Assert.Equal(1, Count(output, "MESSAGE FOLLOWS"));
            Assert.Contains("LOGIN wpfemailer secret", output);
            // these values match the Settings defaults.
            Assert.Contains("From: wpfemailer@localhost\nTo: webmaster@localhost\nSubject: Message from WPFEmailer", output);
            Assert.Contains("\nHello\n", output);
            Assert.DoesNotContain("Cc:", output);
        }

        [Fact]
        public void SendsCopyHtmlAndAttachment()
        {
            string path = Path.Combine(Path.GetTempPath(), "notes.txt");
            File.WriteAllText(path, "notes");
            string output = Send("Body=Hi", "CC=copy@localhost", "AttachmentPath=" + path, "IsHtml=true");
            Assert.Contains("Cc: copy@localhost", output);
            Assert.Contains("text/html", output, StringComparison.OrdinalIgnoreCase);
            Assert.Contains("filename=notes.txt", output);
        }

        /// <summary>
        /// each row passes one extra field and the counts of messages and logins expected.
        /// </summary>
        [Theory]
        [InlineData("AttachmentPath=missing.txt", 0, 0)]
        [InlineData("SendUsing=1", 0, 0)]
        [InlineData("SendUsing=7", 1, 1)]
        [InlineData("AuthenticationMode=0", 1, 0)]
        public void SendsOverTheNetworkAndLogsInByTheFields(string arg, int messages, int logins)
        {
            string output = Send("Body=Hello", arg);
            Assert.Equal(messages, Count(output, "MESSAGE FOLLOWS"));
            Assert.Equal(logins, Count(output, "LOGIN"));
        }
    }
}
