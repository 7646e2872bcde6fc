/*
 * Holds one set of eleven mode display names keyed by Id. ModeManager.Get refills Names from Mode0
 * through Mode10, in that order, before returning the set.
 */
using System.Collections.Generic;

namespace FWOperator.Mode
{
    public class ModeData
    {
        public string Id { get; set; }
        public string Mode0 { get; set; }
        public string Mode1 { get; set; }
        public string Mode2 { get; set; }
        public string Mode3 { get; set; }
        public string Mode4 { get; set; }
        public string Mode5 { get; set; }
        public string Mode6 { get; set; }
        public string Mode7 { get; set; }
        public string Mode8 { get; set; }
        public string Mode9 { get; set; }
        public string Mode10 { get; set; }

        public List<string> Names = new List<string>();
    }
}
