/*
 * Holds the program's settings in static fields and saves them to a key=value text file under the
 * user's application data folder. readSettings loads five lines in a fixed order, or creates the
 * folder and a default file with a random ID if either is missing. writeSettings saves the fields
 * back in the same order. Errors show in a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ADSL_Speed_Test_3
{
    class Settings
    {
        public static int ID;
        public static string Nickname;
        public static string ISP;
        public static string Profile;
        public static bool SendToDatabase = true;

        /// <summary>
        /// The read and write methods both use this file path.
        /// </summary>
        private static string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ADSLSpeedTest\\Settings.ini";

        #region Public methods

        /// <summary>
        /// Method to read the settings.
        /// </summary>
        public static void readSettings()
        {
            try
            {
                StreamReader sR = new StreamReader(path);
                // Lines are read by position, and each value is taken by skipping its key prefix.
                // For example, "ID=" is 3 characters, so "ID=42" yields 42.
                ID = int.Parse(sR.ReadLine().Substring(3));
                Nickname = sR.ReadLine().Substring(9);
                ISP = sR.ReadLine().Substring(4);
                Profile = sR.ReadLine().Substring(8);
                // Skips the 15 characters of "SentToDatabase=". bool.Parse accepts the "True" or
                // "False" that writing produces.
                SendToDatabase = bool.Parse(sR.ReadLine().Substring(15));
                sR.Close();
            }
            catch (Exception ex)
            {
                // Only a missing folder or file creates defaults. Other failures just show the
                // message.
                if (ex is DirectoryNotFoundException || ex is FileNotFoundException)
                {
                    try
                    {
                        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ADSLSpeedTest");
                        StreamWriter sW = new StreamWriter(path);
                        // Random.Next returns a value from 0 to int.MaxValue minus one.
                        ID = new Random().Next();
                        sW.WriteLine("ID=" + ID);
                        sW.WriteLine("Nickname=");
                        sW.WriteLine("ISP=");
                        sW.WriteLine("Profile=");
                        sW.WriteLine("SentToDatabase=True");
                        sW.Close();
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message, "Unexpected error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(ex.Message, "Unexpected error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Method to write the settings.
        /// </summary>
        public static void writeSettings()
        {
            try
            {
                StreamWriter sW = new StreamWriter(path);
                sW.WriteLine("ID=" + ID);
                sW.WriteLine("Nickname=" + Nickname);
                sW.WriteLine("ISP=" + ISP);
                sW.WriteLine("Profile=" + Profile);
                // Uses the key order that readSettings expects.
                sW.WriteLine("SentToDatabase=" + SendToDatabase);
                sW.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Unexpected error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
