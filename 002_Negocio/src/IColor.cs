/*
 * Contract returning a color, its own or for an object.
 */
using System.Drawing;

namespace Negocio
{
	public interface IColor
	{
		Color DevolverColor();
		Color DevolverColor(object o);
	}
}
