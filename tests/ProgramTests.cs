/*
 * Calls the program's entry point through reflection with standard error captured, and checks that
 * both error exits return 1 and print exactly one line each.
 */
using System;
using System.IO;
using Xunit;

namespace PDF_Convert.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartReportsAMissingFileArgumentAndAnUnknownTable()
        {
            StringWriter error = new StringWriter();
            TextWriter old = Console.Error;
            Console.SetError(error);
            try
            {
                // EntryPoint returns Main even though it is private; the args array is wrapped as
                // its single parameter, and the boxed int it returns is compared with 1.
                Func<string[], object> main = args => typeof(QueryBuilder).Assembly.EntryPoint.Invoke(null, new object[] { args });
                Assert.Equal(1, main(new string[0]));
                Assert.Equal(1, main(new[] { MsAccessTests.Fruit, "Pudding" }));
            }
            finally
            {
                Console.SetError(old);
            }
            // Carriage returns are stripped so the check holds whatever line ending WriteLine
            // uses.
            Assert.Equal("usage: PDF_Convert FILE [TABLE [USER [PASSWORD]]]\nNo table named Pudding in " + MsAccessTests.Fruit + "\n", error.ToString().Replace("\r", ""));
        }
    }
}
