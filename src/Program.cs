using System;
using System.Collections.Generic;

namespace CannibalProblem
{
    /// <summary>
    /// Solves one crossing from the arguments: cannibals, missionaries and boat size, each
    /// defaulting to the classic 3, 3 and 2.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Prints the moves and the visited-node counts and returns 0, or prints why the
        /// parameters were refused and returns 1.
        /// </summary>
        public static int Main(string[] args)
        {
            CannibalSolver solver;
            try
            {
                int cannibals = args.Length > 0 ? int.Parse(args[0]) : 3;
                int missionaries = args.Length > 1 ? int.Parse(args[1]) : 3;
                int boatSize = args.Length > 2 ? int.Parse(args[2]) : 2;
                CannibalState start = new CannibalState(CannibalState.Position.Left, cannibals, missionaries, 0, 0);
                CannibalState goal = new CannibalState(CannibalState.Position.Right, 0, 0, cannibals, missionaries);
                solver = new CannibalSolver(start, goal, boatSize);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }

            List<string> moves = solver.BFS();
            if (moves == null)
            {
                Console.WriteLine("No solution");
            }
            else
            {
                foreach (string move in moves)
                {
                    Console.WriteLine(move);
                }
            }
            Console.WriteLine("Visited nodes: {0}", solver.VisitedNodes);
            Console.WriteLine("Visited distinct nodes: {0}", solver.VisitedDistinctNodes);
            return 0;
        }
    }
}
