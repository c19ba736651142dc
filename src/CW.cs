namespace ZalleDor
{
    /// <summary>The CQ message sent to the keyer with F1, and its repeat.</summary>
    static class CW
    {
        public static string Message = "CQ TEST";
        public static int Speed = 25;
        public static bool RepeatOn = false;
        public static double RepeatDelay = 2.0;

        public static void SendCQ()
        {
            Winkey.Send(Message.Replace("{CALL}", Variables.StationCall), Speed);
        }
    }
}
