/*
 * Runs Program.Main as a user would, with Console.Out and Console.Error swapped for string
 * writers, then checks the exit code and the captured text. Run saves the real writers, redirects
 * both streams, and restores them in a finally block before reading what was written, so the
 * console is put back even when Main throws. The cases cover a solved classic crossing, an
 * unsolvable one, and refused arguments.
 */
using System;
using System.IO;
using Xunit;

namespace CannibalProblem.Tests
{
    /// <summary>
    /// Runs the program as a user starts it, with its console output captured.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// The out strings are filled inside the finally block, so they hold whatever Main wrote
        /// whether it returned or threw.
        /// </summary>
        private static int Run(string[] args, out string output, out string error)
        {
            // Without the saved writers the redirect would outlive this call and later code would
            // write into these StringWriters.
            TextWriter oldOut = Console.Out;
            TextWriter oldError = Console.Error;
            StringWriter outWriter = new StringWriter();
            StringWriter errorWriter = new StringWriter();
            Console.SetOut(outWriter);
            Console.SetError(errorWriter);
            try
            {
                return Program.Main(args);
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetError(oldError);
                output = outWriter.ToString();
                error = errorWriter.ToString();
            }
        }

        [Fact]
        public void ClassicCrossingPrintsElevenMovesAndCounts()
        {
            string output;
            string error;
            int code = Run(new string[] { "3", "3", "2" }, out output, out error);

            // Dropping empty entries removes the piece after the final newline, so the 11 moves
            // plus 2 count lines give exactly 13.
            string[] lines = output.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(0, code);
            Assert.Equal(13, lines.Length);
            Assert.Equal("Go Right\t\t(C=1, M=1)", lines[0]);
            // Index 10 is the eleventh and last move, which like the first carries one cannibal
            // and one missionary.
            Assert.Equal("Go Right\t\t(C=1, M=1)", lines[10]);
            Assert.Equal("Visited nodes: 78", lines[11]);
            Assert.Equal("Visited distinct nodes: 15", lines[12]);
            Assert.Equal("", error);
        }

        [Fact]
        public void UnsolvableCrossingPrintsNoSolution()
        {
            string output;
            string error;
            int code = Run(new string[] { "4", "4", "2" }, out output, out error);

            Assert.Equal(0, code);
            // Only the prefix is fixed; the visited counts for an unsolvable search are left
            // unchecked.
            Assert.StartsWith("No solution" + Environment.NewLine + "Visited nodes: ", output);
        }

        /// <summary>
        /// The first two cases expect a message raised while the states or solver are built, and
        /// the third the FormatException message from int.Parse.
        /// </summary>
        [Theory]
        [InlineData("3", "3", "1", "Invalid states as parameter")]
        [InlineData("4", "3", "2", "Invalid states as parameter")]
        [InlineData("x", "3", "2", "The input string 'x' was not in a correct format.")]
        public void RefusedParametersPrintTheMessageAndExitOne(string cannibals, string missionaries, string boatSize, string message)
        {
            string output;
            string error;
            int code = Run(new string[] { cannibals, missionaries, boatSize }, out output, out error);

            Assert.Equal(1, code);
            // Main returns before any search, so nothing reaches standard output.
            Assert.Equal("", output);
            Assert.Equal(message + Environment.NewLine, error);
        }
    }
}
