namespace tlbb
{
    // Part of the client program that this library uses: the lock that guards RetGuild.m_Serial.
    public class GameLogic
    {
        public static object sObj = new object();
    }
}
