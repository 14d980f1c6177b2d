using System;

namespace ADSL_Speed_Test_3
{
    static class Program
    {
        /// <summary>
        /// The main entry point: reads the settings, saves the four given values, and prints the settings.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Loaded first so the ID, and every value when not given four arguments, come from the
            // file.
            Settings.readSettings();
            if (args.Length == 4)
            {
                Settings.Nickname = args[0];
                Settings.ISP = args[1];
                Settings.Profile = args[2];
                // Any text but True or False, in any case, throws here before anything is saved.
                Settings.SendToDatabase = bool.Parse(args[3]);
                Settings.writeSettings();
            }
            Console.WriteLine("ID=" + Settings.ID);
            Console.WriteLine("Nickname=" + Settings.Nickname);
            Console.WriteLine("ISP=" + Settings.ISP);
            Console.WriteLine("Profile=" + Settings.Profile);
            Console.WriteLine("SendToDatabase=" + Settings.SendToDatabase);
        }
    }
}
