/*
 * Describes an endpoint by its local and network IP and port, together with a NetType value.
 */
namespace Melvaria
{
    public enum NetType : byte
    {
        IsLocal,
        IsNetwork,
        IsAuto,
        None
    }
    public class NetAddress
    {
        public NetType NetType { get; set; }
        public string LocalIp { get; set; }
        public int LocalPort { get; set; }
        public string NetworkIp { get; set; }
        public int NetworkPort { get; set; }
        /// <summary>
        /// Builds "[type-networkIp:port-localIp:port]"; a new instance prints "[IsLocal-:0-:0]"
        /// because null strings concatenate as empty and IsLocal is the enum's zero value.
        /// </summary>
        public override string ToString()
        {
            return "[" + NetType + "-" + NetworkIp + ":" + NetworkPort + "-" + LocalIp + ":" + LocalPort + "]";
        }
    }
}
