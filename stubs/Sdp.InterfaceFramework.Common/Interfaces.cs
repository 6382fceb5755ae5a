// Stand-in for the interface framework's interfaces, which that framework (the host that loads
// eggs into its basket) provides: only what task0 and its example host use.
using System.Xml;

namespace Sdp.InterfaceFramework.Common
{
    public enum EggStatus
    {
        Starting,
        Started,
        Aborted
    }

    public delegate void EggDataEventHandler(object sender, XmlDocument data);

    public delegate void EggMessageEventHandler(object sender, string message);

    public interface IBasket
    {
        void writelog(string s);
    }

    public interface IEgg
    {
        EggStatus Status { get; }
        IBasket Basket { get; set; }
        event EggDataEventHandler EggDataEvent;
        event EggMessageEventHandler EggMessageEvent;
        void _Start(XmlNode node);
        void _Stop();
        void _ProcessMessage(string s);
    }
}
