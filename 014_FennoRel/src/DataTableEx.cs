using System;
using System.Data;

namespace FennoRel
{
	/// <summary>
	/// Class extending the DataTable class.
	/// </summary>
	class DataTableEx
	{
	}
}
