namespace ZalleDor
{
    static class RigInterface
    {
        /// <summary>The contest mode class of a mode: "CW", "PH" for voice modes, "DIG" for the rest.</summary>
        public static string PH_CWorDig(string mode)
        {
            switch ((mode ?? "").ToUpper())
            {
                case "CW":
                    return "CW";
                case "PH":
                case "SSB":
                case "USB":
                case "LSB":
                case "AM":
                case "FM":
                    return "PH";
                default:
                    return "DIG";
            }
        }
    }
}
