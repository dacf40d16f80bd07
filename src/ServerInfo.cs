namespace tlbb
{
    public class ServerInfo
    {
        public string GameName = "";
        public string plat = "";
        public string sid = "";
        public string ip = "";
        public ushort port;
        public string user = "";
        public string pass = "";
        /// <summary>
        /// The name argument is stored as sid. plat, user and pass stay empty until assigned.
        /// </summary>
        public ServerInfo(string GameName, string name, string ip, ushort port)
        {
            this.GameName = GameName; this.sid = name; this.ip = ip; this.port = port;
        }
    }
}
