// Starts one stand-in server: "cluster PORT" or "scores PORT". Runs until Enter or end of input.
using System;
using System.Threading;

namespace StubServers
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = int.Parse(args[1]);
            if (args[0] == "cluster")
            {
                new ClusterServer(port);
            }
            else
            {
                new ScoreSite(port);
            }
            Console.WriteLine(args[0] + " stand-in on 127.0.0.1:" + port);
            if (Console.ReadLine() == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
