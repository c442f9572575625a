// Stand-in for the phone's screen and touch: the console start over StandIn.Phone (commands on stdin, screens on stdout).
using System;

namespace StandIn.Host
{
    public static class Program
    {
        public static int Main()
        {
            using var phone = new Phone();
            Console.Out.Write(phone.Start());
            Console.Out.Flush();
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                if (line.Trim() == "quit") break;
                Console.Out.Write(phone.Command(line));
                Console.Out.Flush();
            }
            return 0;
        }
    }
}
