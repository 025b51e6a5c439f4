/*
 * Prints, in order, the results of four XlClass helpers applied to the command-line arguments;
 * fewer than five arguments makes the array indexing throw.
 */
using System;
using XlClass;

namespace Example
{
    class Program
    {
        // Arguments: <path> <list> <file> <url> <encoding>
        static void Main(string[] args)
        {
            Console.WriteLine(Xlmyfun.urlcode(args[0]));
            Console.WriteLine(Xlmyfun.setBzChar(args[1], ",", true));
            Console.WriteLine(MyHash.md5_hash(args[2]));
            Console.WriteLine(Xlmyfun.GetWebClient(args[3], args[4]));
        }
    }
}
