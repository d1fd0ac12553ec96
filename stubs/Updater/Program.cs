// Stand-in for the launcher updater, which these machines don't have: it waits for the launcher's
// process (the id it is given) to exit, extracts launcher_update.zip over its own folder, deletes
// the archive and prints each file that it replaced.
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;

namespace StandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Updater started with: " + String.Join(" ", args));
            // Process.WaitForExit returns at once under Mono for a process that is not a child
            int launcher = int.Parse(args[0]);
            while (Process.GetProcesses().Any(process => process.Id == launcher))
            {
                Thread.Sleep(200);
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
