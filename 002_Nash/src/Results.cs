/*
 * Carries what an Algorithm returns: stacks, payout structure and a RangeTree of ranges. Every
 * shown calculator fills these three.
 */
using HoldemEvaluator;
using System.Collections.Generic;

namespace Nash
{
    public class Results
    {
        public List<float> EQPre { get; set; } = new List<float>();
        public List<float> EQPost { get; set; } = new List<float>();
        public List<float> EQDiff { get; set; } = new List<float>();

        public List<float> Stacks { get; set; } = new List<float>();
        public List<float> Structure { get; set; } = new List<float>();

        public RangeTree Ranges { get; set; }
    }
}
