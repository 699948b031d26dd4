/*
 * Holds one league's settings as public auto-properties with no logic or checks; it derives from
 * ParameterObject with itself as the type argument.
 */
using GUTSP.Data.Conv;

namespace NorveDex
{
    public class PvpLeague : ParameterObject<PvpLeague>
    {
        /// <summary>
        /// The constructor is empty, so an instance starts with zero or null values until each
        /// property is set.
        /// </summary>
        public PvpLeague()
        {
        }
        public int league_id { get; set; }
        public int feature_id { get; set; }
        public int rank { get; set; }
        public string name { get; set; }
        public int min_point { get; set; }
        public int entry_limit { get; set; }
        public int stay_limit { get; set; }
        public int base_user_exp { get; set; }
        public int base_otomon_exp { get; set; }
        /// <summary>
        /// Stored as a plain integer: nothing here limits its range, so zero or negative values are
        /// kept as given.
        /// </summary>
        public int point_multiplier { get; set; }
        public int atk_multiplier { get; set; }
        public int hp_multiplier { get; set; }
        public int res_attr_bonus { get; set; }
        public int res_debuff_bonus { get; set; }
    }
}
