/*
 * Implements the IEgg contract: the host assigns a Basket, then calls _Start with a config node
 * and _Stop when finished. _Start stores the node, moves Status from Starting to Started or
 * Aborted, writes log lines through the basket and runs catchEvent, which builds an XML document
 * in memory. Messages passed to _ProcessMessage are ignored.
 */
using System;
using System.Xml;
using Sdp.InterfaceFramework.Common;

namespace task0
{
    public class MyTask : IEgg
    {
        private XmlNode eggConfigNode;
        /// <summary>
        /// Only _Start changes this value, setting it to Starting and then to either Started or
        /// Aborted.
        /// </summary>
        private EggStatus _status;
        /// <summary>
        /// Must be assigned before _Start or _Stop is called, because both write to the log through
        /// it without checking for null.
        /// </summary>
        private IBasket _basket;

        #region IEgg 成员

        public EggStatus Status
        {
            get
            {
                return _status;
            }
        }

        public IBasket Basket
        {
            get
            {
                return _basket;
            }
            set
            {
                _basket = value;
            }
        }

        public event EggDataEventHandler EggDataEvent;
        public MyTask(XmlNode e)
        {
        }

        public MyTask()
        {
        }

        public void _Start(XmlNode node)
        {
            eggConfigNode = node;

            _status = EggStatus.Starting;

            try
            {
                _basket.writelog("  take0  start");
                catchEvent();
                _status = EggStatus.Started;
            }
            catch (Exception ex)
            {
                // If anything thrown under catchEvent reaches here, the status becomes Aborted and
                // a new Exception is thrown with only the original message, so the caller loses
                // the original exception type and stack trace.
                _status = EggStatus.Aborted;
                _basket.writelog("exept");
                throw new Exception(ex.Message);
            }
        }

        public void _Stop()
        {

            _basket.writelog("  task0   stop");




        }

        public void seta()
        {
            throw new Exception("ggg" + DateTime.Now.ToString());
        }
        public void catchEvent()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            doc.AppendChild(node);
            XmlElement firstelement = doc.CreateElement("", "ROOT", "");
            XmlText elementValue = doc.CreateTextNode("");
            firstelement.AppendChild(elementValue);
            doc.AppendChild(firstelement);
            seta();

            // Each of the five passes adds a data element to ROOT holding a url child and a counts
            // child; for i = 0, url is "app2.0 test0" and counts is 1.
            for (int i = 0; i < 5; i++)
            {
                elementValue = doc.CreateTextNode("");

                XmlElement element2;


                XmlElement element = doc.CreateElement("", "data", "");
                element.AppendChild(elementValue);
                firstelement.AppendChild(element);
                element2 = doc.CreateElement("", "url", "");
                elementValue = doc.CreateTextNode("app2.0 test" + i.ToString());
                element.AppendChild(element2);
                element2.AppendChild(elementValue);
                element2 = doc.CreateElement("", "counts", "");
                elementValue = doc.CreateTextNode((i + 1).ToString());
                element.AppendChild(element2);
                element2.AppendChild(elementValue);
            }

            throw new Exception("dldldld");
        }

        public void _ProcessMessage(string s)
        {

        }


        public event EggMessageEventHandler EggMessageEvent;
        #endregion
    }
}
