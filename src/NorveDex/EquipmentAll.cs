/*
 * Bundles one player's weapon and armor entries into a single parameter object passed to the
 * equipment list.
 */
using System.Collections.Generic;
using GUTSP.Data.Conv;

namespace NorveDex
{
	public class EquipmentAll : ParameterObject<EquipmentAll>
	{
		public EquipmentAll() {
		}
		public List<EquipmentWeapon> weapons { get; set; }
		public List<EquipmentArmor> armors { get; set; }
	}
}
