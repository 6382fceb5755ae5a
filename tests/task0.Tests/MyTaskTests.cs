/*
 * Checks MyTask through a basket that records each log line. A start logs and then fails, leaving
 * the egg aborted. A start without a basket fails the same way. A stop writes exactly one line.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Sdp.InterfaceFramework.Common;
using Xunit;

namespace task0.Tests
{
    public class MyTaskTests
    {
        private class ListBasket : IBasket
        {
            public List<string> Lines = new List<string>();

            public void writelog(string s)
            {
                Lines.Add(s);
            }
        }

        /// <summary>
        /// One detached element serves every test as both the constructor node and the start node.
        /// No test reads anything from it.
        /// </summary>
        private static readonly XmlNode node = new XmlDocument().CreateElement("egg");

        [Fact]
        public void StartLogsThenAbortsAndRethrows()
        {
            ListBasket basket = new ListBasket();
            IEgg egg = new MyTask(node) { Basket = basket };
            Exception ex = Assert.Throws<Exception>(() => egg._Start(node));
            Assert.StartsWith("ggg", ex.Message);
            // The exception must reach the caller unwrapped, so it carries no inner exception.
            Assert.Null(ex.InnerException);
            Assert.Equal(EggStatus.Aborted, egg.Status);
            Assert.Equal(new[] { "  take0  start", "exept" }, basket.Lines);
        }

        [Fact]
        public void StartWithoutBasketThrowsAndAborts()
        {
            IEgg egg = new MyTask(node);
            Assert.Throws<NullReferenceException>(() => egg._Start(node));
            Assert.Equal(EggStatus.Aborted, egg.Status);
        }

        [Fact]
        public void StopLogs()
        {
            ListBasket basket = new ListBasket();
            IEgg egg = new MyTask(node) { Basket = basket };
            egg._Stop();
            Assert.Equal(new[] { "  task0   stop" }, basket.Lines);
        }
    }
}
