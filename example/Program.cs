using System;
using System.Linq;
using Installer.Extension;

namespace Example
{
    /// <summary>
    /// Calls the extension as an installer does: method name first, then its string arguments
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            var extension = new CumulativeUpdatesExtension();
            object result = typeof(CumulativeUpdatesExtension).GetMethod(args[0])
                .Invoke(extension, args.Skip(1).ToArray<object>());
            Console.WriteLine(result);
        }
    }
}
