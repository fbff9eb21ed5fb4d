using System;

namespace ZENSANIA.Loggers
{
    public static class Logger
    {
        public static void Error(Exception exception)
        {
            Console.Error.WriteLine(exception);
        }
    }
}
