using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Nash
{
    /// <summary>
    /// Input parameters for the calcuation
    /// </summary>
    public class Input
    {
        private float smallBlind = 100;
        /// <summary>
        /// Gets or sets the smallBlind size.
        /// </summary>
        /// <value>
        /// The small blind.
        /// </value>
        /// <exception cref="NashInputException">Small blind can't be less than zero.</exception>
        public float SmallBlind
        {
            get { return smallBlind; }
            set
            {
                // Zero is allowed for the small blind but not for the big blind.
                if (value < 0) throw new NashInputException("Small blind can't be less than zero.");
                smallBlind = value;
            }
        }

        private float bigBlind = 200;
        /// <summary>
        /// Gets or sets the bigBlind size.
        /// </summary>
        /// <value>
        /// The big blind.
        /// </value>
        /// <exception cref="NashInputException">
        /// Big blind can't be less than zero.
        /// or
        /// Big blind can't be zero.
        /// </exception>
        public float BigBlind
        {
            get { return bigBlind; }
            set
            {
                if (value < 0) throw new NashInputException("Big blind can't be less than zero.");
                if (value == 0) throw new NashInputException("Big blind can't be zero.");
                bigBlind = value;
            }
        }

        private float ante;
        /// <summary>
        /// Gets or sets the ante.
        /// </summary>
        /// <value>
        /// The ante.
        /// </value>
        /// <exception cref="NashInputException">Ante can't be less than zero.</exception>
        public float Ante
        {
            get { return ante; }
            set
            {
                if (value < 0) throw new NashInputException("Ante can't be less than zero.");
                ante = value;
            }
        }

        /// <summary>
        /// Default payout split for three places, given as fractions that add up to 1.
        /// </summary>
        private List<float> structure = new List<float>() { 0.5f, 0.3f, 0.2f };
        /// <summary>
        /// Gets or sets the structure as a percentage of the prize pool.
        /// </summary>
        /// <value>
        /// The structure.
        /// </value>
        public List<float> Structure
        {
            get { return structure; }
            set { structure = value; }
        }

        /// <summary>
        /// Sets the structure by string.
        /// </summary>
        /// <param name="StructureString">The structure string.</param>
        /// <exception cref="NashInputException">
        /// Invalid structure. Type payouts in percent of the overall prize pool
        /// with a point '.' as a decimal separator and separate the individual payouts with a comma ','
        /// Example: \"0.5,0.3,0.2\"
        /// </exception>
        public void SetStructureByString(string StructureString)
        {
            // Surrounding separators and spaces are removed first, so a trailing comma does not
            // fail the pattern below.
            StructureString = StructureString.Trim(new[] { ' ', ',', ';', '\n' });
            // Only numbers with at most one decimal point are accepted between the separators; the
            // sum is never checked against 1.
            if (!Regex.IsMatch(StructureString, @"^(?:(?:[0-9]+\.?[0-9]*|\.[0-9]+)(?:,|;))*(?:[0-9]+\.?[0-9]*|\.[0-9]+)$"))
            {
                throw new NashInputException(
"Invalid structure. Type payouts in percent of the overall prize pool with a point '.' as a decimal separator and separate the individual payouts with a comma ',' or semicolon ';'.\nMake sure all numbers add up to 1.\nExample: \"0.5;0.3;0.2\"");
            }

            // The invariant culture keeps '.' as the decimal point on any system locale.
            Structure = StructureString.Split(new[] { ',', ';' }).Select(str => float.Parse(str, System.Globalization.CultureInfo.InvariantCulture)).ToList();
        }

        private List<float> stacks = new List<float>();
        /// <summary>
        /// List of starting stack sizes. Position corresponds to player order.
        /// </summary>
        /// <value>
        /// The stacks.
        /// </value>
        /// <exception cref="NashInputException">All stacks have to be greater than zero.</exception>
        public List<float> Stacks
        {
            get { return stacks; }
            set
            {
                // Only a whole list is validated; elements changed later through the getter bypass
                // this check.
                if (value.Any(s => s <= 0)) throw new NashInputException("All stacks have to be greater than zero.");
                stacks = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Input"/> class.
        /// </summary>
        public Input() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="Input"/> class.
        /// </summary>
        /// <param name="StructureString">The structure string.</param>
        public Input(string StructureString)
        {
            SetStructureByString(StructureString);
        }
    }
}
