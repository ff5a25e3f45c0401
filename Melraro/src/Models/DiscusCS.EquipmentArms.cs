namespace Melraro.Models
{
    public static partial class DiscusCS
    {
        /// <summary>
        /// Lever arms of the second battery and the oxygen cylinder, in the unit of the other arms.
        /// Both stand in the baggage compartment behind the seat, the only such position the data
        /// gives (8.47 in).
        /// </summary>
        internal static readonly double Second_Rear_Battery_Cg = 8.47 * 2.54;

        internal static readonly double Oxygen_Cylinder_Cg = 8.47 * 2.54;
    }
}
