/*
 * Pairs a weapon id with a list of EquipmentMaterial entries, as a parameter object.
 */
using UnityEngine;
using System.Collections.Generic;
using GUTSP.Data.Conv;

namespace NorveDex
{
	public class EquipmentWeaponDelivery : ParameterObject<EquipmentWeaponDelivery>
	{
		public EquipmentWeaponDelivery() {
		}
		public int weapon_id { get; set; }
		public List<EquipmentMaterial> materials {get; set;}
	}
}
