/*
 * Holds one item id with its count before and after, as a parameter object with an empty
 * constructor.
 */
using UnityEngine;
using GUTSP.Data.Conv;

namespace NorveDex
{
	public class EquipmentDeliveryMaterialResult : ParameterObject<EquipmentDeliveryMaterialResult>
	{
		public EquipmentDeliveryMaterialResult() {
		}
		public int item_id { get; set; }
		public int num_before { get; set; }
		public int num_after { get; set; }
	}
}
