/*
 * Writes each message as one line to the standard error stream.
 */
using System;

namespace SolmeTix
{
    public static class Log
    {
        public static void Message(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
