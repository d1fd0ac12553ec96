// Stand-in for the launcher updater, which these machines don't have: it waits for the launcher's
// process (the id it is given) to exit, extracts launcher_update.zip over its own folder, deletes
// the archive and prints each file that it replaced.
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;

namespace StandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Updater started with: " + String.Join(" ", args));
            try
            {
                Process.GetProcessById(int.Parse(args[0])).WaitForExit();
            }
            catch (ArgumentException)
            {
                // the launcher has exited already
            }

            String folder = AppDomain.CurrentDomain.BaseDirectory;
            String archivePath = Path.Combine(folder, "launcher_update.zip");
            using (ZipArchive archive = ZipFile.OpenRead(archivePath))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    String path = Path.Combine(folder, entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    if (entry.Name != "")
                    {
                        entry.ExtractToFile(path, true);
                        Console.WriteLine("Replaced " + entry.FullName);
                    }
                }
            }
            File.Delete(archivePath);
        }
    }
}
