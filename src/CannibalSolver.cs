/*
 * Solves the crossing puzzle with a breadth-first search from an initial CannibalState to a goal
 * state. BFS takes each state off the queue and asks it for successors through Left2Right or
 * Right2Left. It keeps the successors that pass IsValid and records the states already seen in a
 * list that is rebuilt on each call and searched by Visited. The result is the move history
 * carried by the goal state, and two counters record the moves tried and the distinct states
 * reached.
 */
using System;
using System.Collections.Generic;

namespace CannibalProblem
{
    public class CannibalSolver
    {
        /// <summary>
        /// Counts every candidate move, including the ones that come back null or invalid.
        /// </summary>
        private ulong visitedNodes;
        private ulong visitedDistinctNodes;
        private int boatSize;
        private CannibalState initState;
        private CannibalState goalState;
        private List<CannibalState> previousStates;

        public CannibalState InitState
        {
            get { return initState; }
        }

        public CannibalState GoalState
        {
            get { return goalState; }
        }

        public ulong VisitedNodes
        {
            get { return visitedNodes; }
        }

        public ulong VisitedDistinctNodes
        {
            get { return visitedDistinctNodes; }
        }

        public CannibalSolver(CannibalState initState, CannibalState goalState, int boatSize)
        {
            // The boat must hold at least 2, and neither state may have missionaries outnumbered
            // on a bank.
            if (boatSize <= 1 || !initState.IsValid() || !goalState.IsValid())
                throw new Exception("Invalid states as parameter");

            this.initState = initState;
            this.goalState = goalState;
            this.boatSize = boatSize;
        }

        private bool Visited(CannibalState state)
        {
            foreach (CannibalState item in previousStates)
            {
                if (item.Equals(state))
                {
                    return true;
                }
            }
            return false;
        }

        public List<string> BFS()
        {
            visitedDistinctNodes = visitedNodes = 1;

            if (initState.Equals(goalState))
            {
                return new List<string>();
            }
            else
            {
                Queue<CannibalState> stateQueue = new Queue<CannibalState>();
                previousStates = new List<CannibalState>();

                CannibalState currentState = initState;
                previousStates.Add(currentState);
                stateQueue.Enqueue(currentState);
                while (stateQueue.Count != 0)
                {
                    currentState = stateQueue.Dequeue();
                    // Tries every pair where c + m is at most boatSize. For boatSize 2 that is six
                    // pairs, and (0,0) always yields null.
                    for (int c = 0; c <= boatSize; c++)
                    {
                        for (int m = 0; m <= boatSize - c; m++)
                        {
                            CannibalState nextState;
                            if (currentState.BoatPosition == CannibalState.Position.Right)
                                nextState = currentState.Right2Left(c, m);
                            else
                                nextState = currentState.Left2Right(c, m);
                            visitedNodes++;
                            if (nextState == null)
                            {
                                continue;
                            }
                            else if (nextState.IsValid())
                            {
                                // Checking the goal before Visited returns it as soon as it is
                                // first generated, so the history has the fewest crossings.
                                if (nextState.Equals(goalState))
                                {
                                    visitedDistinctNodes++;
                                    return nextState.History;
                                }
                                else if (!Visited(nextState))
                                {
                                    visitedDistinctNodes++;
                                    stateQueue.Enqueue(nextState);
                                    previousStates.Add(nextState);
                                }
                            }
                        }
                    }
                }
                // Null means the goal cannot be reached, unlike the empty list returned when start
                // equals goal.
                return null;
            }
        }
    }
}
