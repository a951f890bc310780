using System;

namespace BelviNor.Example
{
    /// <summary>
    /// Given an org id, prints a key that carries it; given anything else, reads it as a key
    /// and prints the org id that it carries.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string input = args.Length > 0 ? args[0] : string.Empty;

            if (uint.TryParse(input, out uint OrgId))
            {
                Console.WriteLine(new OrgIdVerifier(OrgId).ObfuscatedString);
                return 0;
            }

            try
            {
                Console.WriteLine(new OrgIdVerifier(input).OrgId);
                return 0;
            }
            catch (ArgumentException ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
