// Stand-in for the online service's start, not the real one: serves until the process is stopped.
using System;
using System.Threading;

namespace GalmeVoServer
{
    public static class Program
    {
        /// <summary>
        /// dotnet GalmeVoServer.dll --port 5080 --user alice:alice@example.com:secret --item alice:Hat [--token-lifetime 3600]
        /// </summary>
        public static int Main(string[] args)
        {
            Service service;
            try
            {
                service = Service.Start(args);
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine("usage: GalmeVoServer --port N [--user name:email:password]... [--item name:item]... [--token-lifetime seconds]");
                return 2;
            }
            Console.WriteLine($"GalmeVo service stand-in listening on {service.EndPoint}");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
