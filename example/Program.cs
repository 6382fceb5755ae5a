/*
 * Runs one egg from the command line. The first argument is the egg's XML node, and every later
 * argument is passed to the egg as a message. The egg is stopped at the end.
 */
using System;
using System.Xml;
using Sdp.InterfaceFramework.Common;

namespace task0
{
    // Does the host's part: a basket that prints the egg's log, then start, messages and stop.
    class ConsoleBasket : IBasket
    {
        public void writelog(string s)
        {
            Console.WriteLine(s);
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            XmlDocument doc = new XmlDocument();
            // With no arguments, a bare egg element named task0 is used instead, and the loop
            // below then passes no messages.
            doc.LoadXml(args.Length > 0 ? args[0] : "<egg name=\"task0\"/>");
            XmlNode node = doc.DocumentElement;
            IEgg egg = new MyTask(node);
            egg.Basket = new ConsoleBasket();
            // Start errors are only printed, so the status line, the messages and the stop still
            // run after a failed start.
            try
            {
                egg._Start(node);
            }
            catch (Exception ex)
            {
                Console.WriteLine("start failed: " + ex.Message);
            }
            Console.WriteLine("status: " + egg.Status);
            for (int i = 1; i < args.Length; i++)
            {
                egg._ProcessMessage(args[i]);
            }
            egg._Stop();
        }
    }
}
