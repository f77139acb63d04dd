/*
 * Captures Console output in a StringWriter to check that ConsoleLogger prints each Log call as
 * one formatted line.
 */
using System;
using System.IO;

using FluentAPI.Logger;

using NUnit.Framework;

namespace FluentAPI.Tests
{
    [TestFixture]
    public class ConsoleLogger_Tests
    {
        [Test]
        public void Should_Write_Each_Message_As_One_Formatted_Line()
        {
            ILogger logger = new ConsoleLogger();
            var output = new StringWriter();
            var console = Console.Out;
            // Redirects console output so the logger's lines land in the writer.
            Console.SetOut(output);
            try
            {
                // With no arguments, the placeholder text is expected to come out unchanged.
                logger.Log("plain {0}");
                logger.Log("one {0}", 1);
                logger.Log("two {0} {1}", 1, "b");
                logger.Log("three {0} {1} {2}", 1, "b", "c");
                logger.Log("four {0} {1} {2} {3}", 1, 2, 3, 4);
            }
            finally
            {
                // Restored in finally so a failing Log call cannot leave Console redirected.
                Console.SetOut(console);
            }

            var expected = new[] { "plain {0}", "one 1", "two 1 b", "three 1 b c", "four 1 2 3 4" };
            Assert.AreEqual(string.Join(Environment.NewLine, expected) + Environment.NewLine, output.ToString());
        }
    }
}
