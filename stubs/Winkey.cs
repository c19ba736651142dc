// Stand-in for the Winkey CW keyer (a device that can't be attached here). It keys nothing: text
// sent to it makes it busy (WKStatus not 0) for as long as sending would take at the given speed,
// by PARIS timing, and then idle (WKStatus 0).
using System;
using System.Collections.Generic;

namespace ZalleDor
{
    static class Winkey
    {
        static DateTime busyUntil = DateTime.MinValue;

        static readonly Dictionary<char, string> Morse = new Dictionary<char, string>
        {
            {'A', ".-"}, {'B', "-..."}, {'C', "-.-."}, {'D', "-.."}, {'E', "."}, {'F', "..-."}, {'G', "--."}, {'H', "...."}, {'I', ".."},
            {'J', ".---"}, {'K', "-.-"}, {'L', ".-.."}, {'M', "--"}, {'N', "-."}, {'O', "---"}, {'P', ".--."}, {'Q', "--.-"}, {'R', ".-."},
            {'S', "..."}, {'T', "-"}, {'U', "..-"}, {'V', "...-"}, {'W', ".--"}, {'X', "-..-"}, {'Y', "-.--"}, {'Z', "--.."},
            {'0', "-----"}, {'1', ".----"}, {'2', "..---"}, {'3', "...--"}, {'4', "....-"}, {'5', "....."}, {'6', "-...."},
            {'7', "--..."}, {'8', "---.."}, {'9', "----."}, {'/', "-..-."}, {'?', "..--.."}, {'.', ".-.-.-"}, {',', "--..--"}, {'=', "-...-"}
        };

        /// <summary>0 when idle, 1 while sending.</summary>
        public static int WKStatus { get { return DateTime.UtcNow < busyUntil ? 1 : 0; } }

        /// <summary>Dot units of the text: dot 1, dash 3, gaps 1 inside a letter, 3 between letters, 7 between words.</summary>
        public static int Units(string text)
        {
            int units = 0;
            foreach (string word in text.ToUpper().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                foreach (char c in word)
                {
                    if (Morse.ContainsKey(c))
                    {
                        foreach (char element in Morse[c])
                        {
                            units += (element == '.' ? 1 : 3) + 1;
                        }
                        units += 2;
                    }
                }
                units += 4;
            }
            return units;
        }

        public static void Send(string text, int wpm)
        {
            busyUntil = DateTime.UtcNow.AddMilliseconds(Units(text) * 1200.0 / wpm);
        }

        public static void Clear()
        {
            busyUntil = DateTime.MinValue;
        }
    }
}
