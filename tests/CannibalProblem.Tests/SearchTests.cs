/*
 * Checks CannibalState and CannibalSolver directly, without the console. A state's counts are
 * given as cannibals then missionaries on the left bank, then on the right, after the boat's side.
 * The tests cover an empty answer when the start is the goal, the moves Left2Right and Right2Left
 * with their cannibal and missionary counts, bank validity and equality.
 */
using System.Collections.Generic;
using Xunit;

namespace CannibalProblem.Tests
{
    /// <summary>
    /// The rules the search rests on: a start that is the goal, the moves between banks, bank
    /// validity and state equality.
    /// </summary>
    public class SearchTests
    {
        [Fact]
        public void SolverReturnsEmptyListWhenStartIsGoal()
        {
            CannibalState start = new CannibalState(CannibalState.Position.Left, 3, 3, 0, 0);

            // An empty list, not null, is expected; Main treats null as "No solution".
            Assert.Empty(new CannibalSolver(start, start.Clone(), 2).BFS());
        }

        [Fact]
        public void MovesRefuseEmptyBoatWrongBankAndTooFewPeople()
        {
            // Both states hold the same people and differ only in the boat's side, so each refused
            // call below isolates one rule.
            CannibalState left = new CannibalState(CannibalState.Position.Left, 1, 2, 2, 1);
            CannibalState right = new CannibalState(CannibalState.Position.Right, 1, 2, 2, 1);

            // Zero cannibals and zero missionaries is an empty boat.
            Assert.Null(left.Left2Right(0, 0));
            Assert.Null(right.Right2Left(0, 0));
            // Each of these two moves starts from the bank without the boat.
            Assert.Null(right.Left2Right(1, 0));
            Assert.Null(left.Right2Left(1, 0));
            // The left bank holds only 1 cannibal and 2 missionaries; below, the right bank holds
            // only 2 cannibals and 1 missionary.
            Assert.Null(left.Left2Right(2, 0));
            Assert.Null(left.Left2Right(0, 3));
            Assert.Null(right.Right2Left(3, 0));
            Assert.Null(right.Right2Left(0, 2));
        }

        [Fact]
        public void MovesCarryPeopleAndBoatAndLeaveTheOriginal()
        {
            CannibalState start = new CannibalState(CannibalState.Position.Left, 3, 3, 0, 0);

            // Carrying C=1, M=2 from 3 and 3 leaves 2 and 1 on the left and puts 1 and 2 on the
            // right; returning one cannibal gives left 3 and 1.
            CannibalState there = start.Left2Right(1, 2);
            CannibalState back = there.Right2Left(1, 0);

            Assert.Equal(new CannibalState(CannibalState.Position.Right, 2, 1, 1, 2), there);
            Assert.Equal(new CannibalState(CannibalState.Position.Left, 3, 1, 0, 2), back);
            // The source state and its empty History stay untouched, so each move yields a new
            // state whose History extends the old one.
            Assert.Equal(new CannibalState(CannibalState.Position.Left, 3, 3, 0, 0), start);
            Assert.Empty(start.History);
            Assert.Equal(new List<string> { "Go Right\t\t(C=1, M=2)" }, there.History);
            Assert.Equal(new List<string> { "Go Right\t\t(C=1, M=2)", "Go Left\t\t(C=1, M=0)" }, back.History);
        }

        [Fact]
        public void BankWithoutMissionariesHoldsAnyCannibals()
        {
            // Banks with no missionaries pass; the false cases have 3 cannibals against 2
            // missionaries on one bank.
            Assert.True(new CannibalState(CannibalState.Position.Left, 3, 0, 0, 3).IsValid());
            Assert.True(new CannibalState(CannibalState.Position.Left, 0, 3, 3, 0).IsValid());
            Assert.False(new CannibalState(CannibalState.Position.Left, 3, 2, 0, 1).IsValid());
            Assert.False(new CannibalState(CannibalState.Position.Left, 0, 1, 3, 2).IsValid());
        }

        [Fact]
        public void EqualsIgnoresHistoryButNotBoatSide()
        {
            CannibalState start = new CannibalState(CannibalState.Position.Left, 3, 3, 0, 0);
            // The round trip carries two History entries yet equals the start.
            CannibalState roundTrip = start.Left2Right(1, 0).Right2Left(1, 0);

            Assert.True(roundTrip.Equals(start));
            Assert.False(start.Equals(new CannibalState(CannibalState.Position.Right, 3, 3, 0, 0)));
        }
    }
}
