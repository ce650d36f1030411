namespace Torrito.Appliances.Models.G7000Dishwasher
{
    using System;
    using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarHelper;
    using Torrito.Core.Model.Model;

    /// <summary>
    /// Represents a single entry inside the autostart calendar list, having up to
    /// two RinsePlans, keeping track of start time of parent entry.
    /// </summary>
    public class WeekplanTimeOfDayEntry
    {
        /// <summary>
        /// This is fixed at construction; it decides whether FirstEntryDuration uses the short or
        /// the long format.
        /// </summary>
        private readonly bool _showShortDurationText;

        /// <summary>
        /// Gets the first autostart calendar entry (may not be null).
        /// </summary>
        public RinsePlan FirstEntry { get; }

        /// <summary>
        /// Gets the second autostart calendar entry (may be null).
        /// </summary>
        public RinsePlan SecondEntry { get; }

        /// <summary>
        /// Gets text of duration of first entry be it hrs:min / only min / non selected.
        /// </summary>
        public string FirstEntryDuration
        {
            get
            {
                // The constructor makes FirstEntry non-null, so this check only protects against
                // later changes; the empty string return is not reachable through the constructor.
                if (FirstEntry != null)
                {
                    return _showShortDurationText ? AutostartCalendarFormatHelper.GetShortDurationTextFor(FirstEntry) : AutostartCalendarFormatHelper.GetLongDurationTextFor(FirstEntry);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the name of the first program.
        /// </summary>
        /// <value>The name of the first program</value>
        public string FirstProgramName { get; }

        /// <summary>
        /// Gets the name of the second program.
        /// </summary>
        /// <value>The name of the second program.</value>
        public string SecondProgramName { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WeekplanTimeOfDayEntry"/> class.
        /// </summary>
        /// <param name="firstEntry">The first entry (may not be null).</param>
        /// <param name="firstProgramName">Name of the first program.</param>
        /// <param name="secondEntry">The optional second entry (defaults null).</param>
        /// <param name="secondProgramName">Name of the second program (Optional: defaults to null).</param>
        /// <param name="showShortDurationText">if set to <c>true</c> it will show short duration text.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="firstEntry"/> is null.</exception>
        public WeekplanTimeOfDayEntry(RinsePlan firstEntry, string firstProgramName, RinsePlan secondEntry = null, string secondProgramName = null, bool showShortDurationText = false)
        {
            // The first entry is required, and construction fails at once if it is missing. The
            // second entry and both program names are optional and are not checked.
            FirstEntry = firstEntry ?? throw new ArgumentNullException(nameof(firstEntry));
            SecondEntry = secondEntry;
            FirstProgramName = firstProgramName;
            SecondProgramName = secondProgramName;
            // There is no duration property for SecondEntry; only the first entry's duration is
            // formatted.
            _showShortDurationText = showShortDurationText;
        }
    }
}
