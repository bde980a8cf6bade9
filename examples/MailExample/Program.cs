using System;
using DaldaTro;

namespace MailExample
{
    /// <summary>
    /// Does a COM caller's part: binds through IDaldaTro, sends one mail from its arguments and
    /// prints the return value and errMssage.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 10)
            {
                Console.Error.WriteLine("usage: MailExample server port ssl account password from to subject content html [attachment ...]");
                return 2;
            }

            // Attachment paths are joined one to a line, as Send reads them; none means null.
            string attachFiles = args.Length > 10 ? string.Join("\r\n", args, 10, args.Length - 10) : null;
            string errMssage = null;
            IDaldaTro mailer = new DaldaTro.DaldaTro();
            int result = mailer.Send(args[0], bool.Parse(args[2]), int.Parse(args[1]), args[3], args[4], args[5], args[6], args[7], args[8], bool.Parse(args[9]), attachFiles, ref errMssage);
            Console.WriteLine(result);
            Console.WriteLine(errMssage);
            return result;
        }
    }
}
