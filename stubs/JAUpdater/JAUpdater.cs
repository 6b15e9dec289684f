// Stand-in for the updater (JAUpdater.exe) that the login window starts when a newer version is out:
// it only records that it was started, in JAUpdater.log beside it.
using System;
using System.IO;

class JAUpdater
{
    static void Main(string[] args)
    {
        string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " JAUpdater started" + Environment.NewLine;
        // The program starts it by a backslash path: take its folder from that path, read with both separators.
        string folder = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0].Replace('\\', '/'));
        File.AppendAllText(Path.Combine(folder, "JAUpdater.log"), line);
        Console.Write(line);
    }
}
