/*
 * Two exception types share HoldemEvaluator.NashException as their base. Input's setters throw
 * NashInputException for rejected values, and WebCalculator throws NashCalculationException when a
 * request or reply fails.
 */
using System;

/// <summary>
/// Custum Exceptions for the Nash-Calculator
/// </summary>
namespace Nash
{
    public class NashInputException : HoldemEvaluator.NashException
    {
        /// <summary>
        /// Each type overrides _standardMessage with its own text, and the constructors pass their
        /// arguments straight to the base.
        /// </summary>
        protected override string _standardMessage { get; set; } = "Calculation input not valid";
        public NashInputException() : base() { }
        public NashInputException(string errorMessage) : base(errorMessage) { }
        public NashInputException(string errorMessage, Exception innerException) : base(errorMessage, innerException) { }
    }

    public class NashCalculationException : HoldemEvaluator.NashException
    {
        protected override string _standardMessage { get; set; } = "Error while calculating the range";
        public NashCalculationException() : base() { }
        public NashCalculationException(string errorMessage) : base(errorMessage) { }
        public NashCalculationException(string errorMessage, Exception innerException) : base(errorMessage, innerException) { }
    }
}
