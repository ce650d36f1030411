#region using

using System.Runtime.Serialization;

#endregion

namespace Torrito.Core.Model.Model.RecipesModels
{
    /// <summary>
    /// Star counts per level. EmitDefaultValue=false leaves zero counts out of the payload, and
    /// they read back as 0.
    /// </summary>
    [DataContract]
    public class Rating
    {
        public Rating(uint one, uint two, uint three, uint four, uint five)
        {
            One = one;
            Two = two;
            Three = three;
            Four = four;
            Five = five;
        }

        /// <summary>
        ///     One Star Count
        /// </summary>
        [DataMember(Name = "1", EmitDefaultValue = false)]
        public uint One { get; }

        /// <summary>
        ///     Two Star Count
        /// </summary>
        [DataMember(Name = "2", EmitDefaultValue = false)]
        public uint Two { get; }

        /// <summary>
        ///     Three Star Count
        /// </summary>
        [DataMember(Name = "3", EmitDefaultValue = false)]
        public uint Three { get; }

        /// <summary>
        ///     Four Star Count
        /// </summary>
        [DataMember(Name = "4", EmitDefaultValue = false)]
        public uint Four { get; }

        /// <summary>
        ///     Five Star Count
        /// </summary>
        [DataMember(Name = "5", EmitDefaultValue = false)]
        public uint Five { get; }

        /// <summary>
        ///     Total Count of ALL star counts as unsigned long
        /// </summary>
        public ulong TotalCount
        {
            // Widening the first operand to ulong makes the whole sum 64-bit, so five counts near
            // uint.MaxValue cannot overflow.
            get { return (ulong) One + Two + Three + Four + Five; }
        }

        /// <summary>
        ///     the Average rating point by users
        /// </summary>
        public double Average
        {
            // Weighted mean, for example counts 0,0,1,0,1 give (3+5)/2 = 4.0. With no ratings, the
            // result is 0/0, which is NaN.
            get
            {
                return
                    (One + 2UL*Two + 3UL*Three + 4UL*Four + 5UL*Five)
                    /(double) TotalCount;
            }
        }
    }
}
