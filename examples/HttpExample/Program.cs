using System;
using DaldaVio;

namespace HttpExample
{
    /// <summary>
    /// Does a COM caller's part: binds through Https, runs one get or post and prints the text
    /// that comes back.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 2 || (args[0] != "get" && args[0] != "post") || (args[0] == "post" && args.Length < 3))
            {
                Console.Error.WriteLine("usage: HttpExample get URL | HttpExample post URL TEXT");
                return 2;
            }

            Https client = new TalleVik();
            Console.WriteLine(args[0] == "get" ? client.get(args[1], "", true) : client.post(args[1], args[2], true));
            return 0;
        }
    }
}
