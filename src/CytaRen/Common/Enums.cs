/*
 * Holds numeric code enums for media types, countries and order status, plus a separate Modules
 * enum whose first four values reuse MediaType's numbers.
 */
using System.Web.UI.WebControls;


namespace CytaRen.Common
{
    public static class Enums
    {
        public enum MediaType
        {
            TV = 1,
            RADIO = 3,
            CABLE = 5,
            PRESS = 6,
            OUTDOOR = 7,
            NEWS = 8,
            INTERNET = 9,
            /// <summary>
            /// TELEVISION aliases TV at 1, so both names compare equal.
            /// </summary>
            TELEVISION = 1,
            /// <summary>
            /// WEBNEWSPAPER likewise aliases PRESS at 6.
            /// </summary>
            WEBNEWSPAPER = 6

        }


        public enum Countries
        {
            DO = 58,
            PR = 177,
            TT = 218,
            VE = 231,
            KSA = 191,
            UAE = 225
        }

        public enum OrderStatus
        {
            Pending = 1,
            Processing = 2,
            Completed = 3
        }

    }

    public enum Modules
    {
        Press = 6,
        OutDoor = 7,
        News = 8,
        Internet = 9,
        /// <summary>
        /// NewsAlert's 4 matches no MediaType value.
        /// </summary>
        NewsAlert = 4
    }
}
