/*
 * One owned weapon's state. weapon_id keys GameMain's weapon master data, and the list shows an
 * empty description as "No bonus".
 */
using GUTSP.Data.Conv;

namespace NorveDex
{
	public class EquipmentWeapon : ParameterObject<EquipmentWeapon>
	{
		public EquipmentWeapon() {
		}
		public int weapon_id { get; set; }
		public int lv { get; set; }
		public int exp { get; set; }
		public int delivery_point1 { get; set; }
		public int delivery_point2 { get; set; }
		public int enhancing_num { get; set; }
		public string description { get; set; }
	}
}
