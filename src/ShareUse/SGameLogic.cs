namespace ShareUse
{
    // Part of the client program that this library uses: the log callback handed to RetChat.
    public class SGameLogic
    {
        public delegate void Log(string msg);
    }
}
