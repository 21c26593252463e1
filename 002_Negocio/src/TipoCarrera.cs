/*
 * Race kinds, with Ninguno as 0 meaning none.
 */
namespace Negocio
{
	public enum TipoCarrera 
	{
		Ninguno = 0,
        Subida = 1,
        Rally  = 2,
	}
}
