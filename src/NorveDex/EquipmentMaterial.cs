/*
 * An equipment material parameter object that declares no fields, so it carries no data.
 */
using GUTSP.Data.Conv;

namespace NorveDex
{
	public class EquipmentMaterial : ParameterObject<EquipmentMaterial>
	{
		public EquipmentMaterial() {
		}
	}
}
