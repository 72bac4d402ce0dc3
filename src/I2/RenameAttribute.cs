/*
 * Inspector attribute that carries a display name and an optional tooltip, plus a horizontal
 * indent when built with the second constructor; the first constructor leaves HorizSpace at 0.
 */
using UnityEngine;

namespace I2
{
	public class RenameAttribute : PropertyAttribute
	{
		public readonly string Name;
		public readonly string Tooltip;
		
		public RenameAttribute ( string name, string tooltip=null)
		{
			Name = name;
			Tooltip = tooltip;
		}

		public readonly int HorizSpace;
		public RenameAttribute( int hspace, string name, string tooltip=null)
		{
			Name = name;
			Tooltip = tooltip;
			HorizSpace = hspace;
		}
	}
}
