// Stand-in for the torque-tool controllers and tools (PTM, PTT, TCC), for trying and testing the
// program on this machine. This file: the command line and the console commands.
using System;
using System.Threading;

namespace DeviceSim
{
    /// <summary>
    /// One simulated product: started from the command line, then driven by console commands.
    /// </summary>
    internal interface ISimDevice
    {
        void Start();

        /// <summary>
        /// Runs one console command; false when the device doesn't know it.
        /// </summary>
        bool Command(string[] words);

        void Stop();
    }

    internal static class Program
    {
        private const string Usage =
            "DeviceSim ptm <port>                 PTM controller listening on 127.0.0.1:<port>\n" +
            "DeviceSim ptt <host> <port> [tools]  PTT tools (default 2) connecting to the program\n" +
            "DeviceSim tcc <host> <port>          one TCC controller connecting to the program\n" +
            "DeviceSim checksum <text>            the frame checksum of <text> (CheckSumFunc)\n" +
            "Console: data | auto <seconds> (0 = off) | status | help | quit";

        private static int Main(string[] args)
        {
            ISimDevice device;
            try
            {
                device = Create(args);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(Usage);
                return 2;
            }
            if (device == null)
            {
                return 0;
            }

            device.Start();
            while (true)
            {
                string line = Console.ReadLine();
                if (line == null)
                {
                    // No console (started in the background): run until the process is ended.
                    Thread.Sleep(Timeout.Infinite);
                }
                string[] words = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                string command = words[0].ToLowerInvariant();
                if (command == "quit" || command == "exit")
                {
                    break;
                }
                if (command == "help" || !device.Command(words))
                {
                    Console.WriteLine(Usage);
                }
            }
            device.Stop();
            return 0;
        }

        private static ISimDevice Create(string[] args)
        {
            string product = args.Length > 0 ? args[0].ToLowerInvariant() : string.Empty;
            switch (product)
            {
                case "ptm":
                    if (args.Length < 2)
                    {
                        throw new ArgumentException("ptm needs a port");
                    }
                    return new PtmController(Convert.ToInt32(args[1]));
                case "ptt":
                    if (args.Length < 3)
                    {
                        throw new ArgumentException("ptt needs a host and a port");
                    }
                    return new PttTools(args[1], Convert.ToInt32(args[2]), args.Length > 3 ? Convert.ToInt32(args[3]) : 2);
                case "tcc":
                    if (args.Length < 3)
                    {
                        throw new ArgumentException("tcc needs a host and a port");
                    }
                    return new TccController(args[1], Convert.ToInt32(args[2]));
                case "checksum":
                    Console.WriteLine(new Form_MAIN.Src.Model.CommFunction().CheckSumFunc(args.Length > 1 ? args[1] : string.Empty));
                    return null;
                default:
                    throw new ArgumentException("unknown product: " + product);
            }
        }
    }
}
