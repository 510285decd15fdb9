// Stands in for Unity's engine, which is a host and is not rebuilt here: only the members that
// src/ calls. Debug.Log writes to standard output in place of Unity's console.
using System;

namespace UnityEngine
{
    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class ColorUtility
    {
        public static string ToHtmlStringRGB(Color32 color)
        {
            return $"{color.r:X2}{color.g:X2}{color.b:X2}";
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
