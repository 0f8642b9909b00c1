// Starts the replacement for the DocuWare server: DocuwareServer.exe --data <folder> [<address>, default http://127.0.0.1:5080/]
using System;
using System.Threading;

namespace DocuwareServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var dataFolder = "data";
            var prefix = "http://127.0.0.1:5080/";
            for (var i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data")
                {
                    dataFolder = args[++i];
                }
                else
                {
                    prefix = args[i];
                }
            }
            using (var server = new Server(prefix, dataFolder))
            {
                server.Start();
                Console.WriteLine($"DocuWare server replacement on {prefix}, data in {dataFolder}");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
