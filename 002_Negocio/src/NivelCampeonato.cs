namespace Negocio
{
	/// <summary>
	/// Values of ECampeonato.Nivel: Piloto is the class level (2), the one whose rows carry points.
	/// </summary>
	public static class NivelCampeonato
	{
		public const int Piloto = 2;
	}
}
