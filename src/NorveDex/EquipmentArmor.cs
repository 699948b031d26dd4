/*
 * One owned armor's state: its ID, level, experience, two delivery points, enhancement count and
 * bonus description text.
 */
using GUTSP.Data.Conv;

namespace NorveDex
{
	public class EquipmentArmor : ParameterObject<EquipmentArmor>
	{
		public EquipmentArmor() {
		}
		public int armor_id { get; set; }
		public int lv { get; set; }
		public int exp { get; set; }
		public int delivery_point1 { get; set; }
		public int delivery_point2 { get; set; }
		public int enhancing_num { get; set; }
		public string description { get; set; }
	}
}
