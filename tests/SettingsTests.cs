/*
 * Tests Settings persistence through an INI file in the user's application data folder, and checks
 * the program's console output. One test runs the program's entry point with four arguments while
 * capturing the console, then compares both the file and the printed lines. Another deletes the
 * file to check first-run defaults, and the third round-trips values through writeSettings and
 * readSettings. All three share this one file and the static Settings fields.
 */
using System;
using System.IO;
using Xunit;

namespace ADSL_Speed_Test_3
{
    public class SettingsTests
    {
        /// <summary>
        /// The tests read this file directly, so it must match where Settings writes; the
        /// backslashes assume Windows paths.
        /// </summary>
        private static string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ADSLSpeedTest\\Settings.ini";

        /// <summary>
        /// The program, given four arguments, saves them and prints the settings.
        /// </summary>
        [Fact]
        public void StartSavesAndPrintsTheArguments()
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(Settings).Assembly.Location, new[] { "Bob", "Telkom", "Home", "False" });
            }
            finally
            {
                // Restoring in finally keeps later output on the real console even if the run
                // throws.
                Console.SetOut(console);
            }
            string[] lines = File.ReadAllLines(path);
            // lines[0] is matched against itself because the ID is random; the file key reads
            // SentToDatabase while the console prints SendToDatabase.
            Assert.Equal(new[] { lines[0], "Nickname=Bob", "ISP=Telkom", "Profile=Home", "SentToDatabase=False" }, lines);
            // The trailing empty string accounts for the newline after the last WriteLine.
            Assert.Equal(string.Join(Environment.NewLine, lines[0], "Nickname=Bob", "ISP=Telkom", "Profile=Home", "SendToDatabase=False", ""), output.ToString());
        }

        /// <summary>
        /// With no Settings.ini, reading creates it with a random ID and keeps that ID.
        /// </summary>
        [Fact]
        public void FirstRunCreatesTheFileAndKeepsItsID()
        {
            File.Delete(path);
            Settings.readSettings();
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(new[] { "ID=" + Settings.ID, "Nickname=", "ISP=", "Profile=", "SentToDatabase=True" }, lines);
        }

        /// <summary>
        /// Values saved by writeSettings come back from readSettings.
        /// </summary>
        [Fact]
        public void WrittenSettingsAreReadBack()
        {
            Settings.ID = 42;
            Settings.Nickname = "Bob";
            Settings.ISP = "Telkom";
            Settings.Profile = "Home";
            Settings.SendToDatabase = false;
            Settings.writeSettings();
            // Clearing the fields to other values ensures the assertion only passes if
            // readSettings restores them.
            Settings.ID = 0;
            Settings.Nickname = Settings.ISP = Settings.Profile = "";
            Settings.SendToDatabase = true;
            Settings.readSettings();
            Assert.Equal(new object[] { 42, "Bob", "Telkom", "Home", false }, new object[] { Settings.ID, Settings.Nickname, Settings.ISP, Settings.Profile, Settings.SendToDatabase });
        }
    }
}
