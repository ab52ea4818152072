/*
 * Prints the icon name found for id args[1] in the file at args[0].
 */
using System;
using IxveTro;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Console.WriteLine(new IniReader().ReadIconName(args[1], args[0]));
        }
    }
}
