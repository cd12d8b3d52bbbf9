namespace TVAMS.BusinessServices.BusinessRuleServices
{
    /// <summary>
    /// Position of a spot in its CUT; PosA is the plain position 'A', and PosA + n the character n
    /// after it.
    /// </summary>
    public enum SpotPos
    {
        None,
        PosA
    }

    /// <summary>
    /// Rules of the booked spots.
    /// </summary>
    public class Spot
    {
        /// <summary>
        /// The position's letter: 'A' for PosA, a blank for None.
        /// </summary>
        public static char PostionToChar(SpotPos p)
        {
            return p == SpotPos.None ? ' ' : (char)('A' + (p - SpotPos.PosA));
        }
    }
}
