/*
 * Pairs an EquipmentWeapon object with a list of per-item results.
 */
using UnityEngine;
using System.Collections.Generic;
using GUTSP.Data.Conv;

namespace NorveDex
{
	public class EquipmentWeaponDeliveryResult : ParameterObject<EquipmentWeaponDeliveryResult>
	{
		public EquipmentWeaponDeliveryResult() {
		}
		public EquipmentWeapon weapon { get; set; }
		/// <summary>
		/// Each entry carries one item id with its count before and after.
		/// </summary>
		public List<EquipmentDeliveryMaterialResult> materials {get; set;}
	}
}
