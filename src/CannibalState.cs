/*
 * Represents one configuration of the puzzle: cannibal and missionary counts on each bank, the
 * bank the boat is on, and the moves that led here. Left2Right and Right2Left never change the
 * current object. They clone it, shift people across, flip the boat and append a move line, or
 * they return null when the move is impossible. Whether the result is legal is left to IsValid,
 * and boat capacity is left to the caller. Equals compares only the boat position and the counts,
 * so two states reached by different histories count as the same.
 */
using System.Collections.Generic;

namespace CannibalProblem
{
    public class CannibalState
    {
        public enum Position { Left, Right };
        /// <summary>
        /// Each state owns its own list, and Clone copies the entries so a successor can append
        /// without changing its parent.
        /// </summary>
        private List<string> history;

        private Position boatPosition;

        public Position BoatPosition
        {
            get { return boatPosition; }
        }

        private int lCannibals;
        private int rCannibals;

        private int lMissionaries;
        private int rMissionaries;
        
      
        public int LCannibals
        {
            get { return lCannibals; }
        }

        public int RCannibals
        {
            get { return rCannibals; }
        }

        public int LMissionaries
        {
            get { return lMissionaries; }
        }

        public int RMissionaries
        {
            get { return rMissionaries; }
        }

        public List<string> History
        {
            get { return history; }
        }

        public CannibalState(Position pos, int lcannibals, int lmissionaries, int rcannibals, int rmissionaries)
        {
            history = new List<string>();
            boatPosition = pos;
            lMissionaries = lmissionaries;
            rMissionaries = rmissionaries;
            lCannibals = lcannibals;
            rCannibals = rcannibals;
        }

        public CannibalState Left2Right(int cannibalNum, int missionaryNum)
        {
            CannibalState nextState = null;
            // An empty boat cannot cross, so (0,0) gives null. The number carried is not bounded
            // here.
            if (cannibalNum != 0 || missionaryNum != 0)
            {
                // Counts are checked only against the left bank, so the result may still leave a
                // bank outnumbered.
                if (lMissionaries >= missionaryNum && lCannibals >= cannibalNum && boatPosition == Position.Left)
                {
                    nextState = this.Clone();
                    nextState.history.Add(string.Format("Go Right\t\t(C={0}, M={1})", cannibalNum, missionaryNum));
                    nextState.lMissionaries -= missionaryNum;
                    nextState.rMissionaries += missionaryNum;
                    nextState.lCannibals -= cannibalNum;
                    nextState.rCannibals += cannibalNum;
                    nextState.boatPosition = Position.Right;
                }
            }
            return nextState;
        }

        public CannibalState Right2Left(int cannibalNum, int missionaryNum)
        {
            CannibalState nextState = null;
            if (cannibalNum != 0 || missionaryNum != 0)            
            {
                if (rCannibals >= cannibalNum && rMissionaries >= missionaryNum && boatPosition == Position.Right)
                {
                    nextState = this.Clone();
                    nextState.history.Add(string.Format("Go Left\t\t(C={0}, M={1})", cannibalNum, missionaryNum));
                    nextState.rMissionaries -= missionaryNum;
                    nextState.lMissionaries += missionaryNum;
                    nextState.rCannibals -= cannibalNum;
                    nextState.lCannibals += cannibalNum;
                    nextState.boatPosition = Position.Left;
                }
            }
            return nextState;
        }

        public CannibalState Clone()
        {
            CannibalState clone = new CannibalState(this.boatPosition, this.lCannibals, this.lMissionaries,
                this.rCannibals, this.rMissionaries);
            clone.history = new List<string>();
            foreach(string item in this.history)
            {
                clone.history.Add(item);
            }
            return clone;
        }

        public bool IsValid()
        {
            // A bank is unsafe only when it has missionaries and more cannibals than missionaries.
            // With 3 cannibals and 0 missionaries it is fine, and with 2 cannibals and 1
            // missionary it is not.
            if (lMissionaries != 0 && lMissionaries < lCannibals || rMissionaries != 0 && rMissionaries < rCannibals)
            {
                return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            // History is ignored here, which lets the solver match the goal and detect repeated
            // states.
            if (this.boatPosition == ((CannibalState)obj).boatPosition &&
                this.lCannibals == ((CannibalState)obj).lCannibals &&
                this.rCannibals == ((CannibalState)obj).rCannibals &&
                this.lMissionaries == ((CannibalState)obj).lMissionaries &&
                this.rMissionaries == ((CannibalState)obj).rMissionaries)
            {
                return true;
            }
            return false;
        }
    }
}
